using System.Collections.Generic;

namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// The colors, fonts and element styles of one theme on one platform.
    /// </summary>
    public class Theme
    {
        public IDictionary<ColorEnum, HexColor> Colors { get; } = new Dictionary<ColorEnum, HexColor>();

        public IDictionary<FontEnum, Font> Fonts { get; } = new Dictionary<FontEnum, Font>();

        public IDictionary<StyleEnum, ElementStyle> Styles { get; } = new Dictionary<StyleEnum, ElementStyle>();
    }
}
