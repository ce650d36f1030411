/*
 * Loads the Android platform theme for the current theme choice once, at construction. It keeps
 * the theme's keyed color, font and style maps and also copies the color and style values into
 * flat lists.
 */
using Torrito.Core.Style.Model;
using System.Collections.Generic;

namespace Torrito.Core.Style.Droid
{
    public class DroidTheme
    {
        #region Properties

        /// <summary>
        /// The constructor reads this before any object initializer runs, so the theme is always
        /// loaded as Brand. Setting another value later only changes what GetThemeName returns.
        /// </summary>
        public ThemeEnum CurrentTheme { get; set; } = ThemeEnum.Brand;

        public IDictionary<ColorEnum, HexColor> ColorsByEnum { get; set; }
        public List<HexColor> Colors { get; set; }

        public IDictionary<FontEnum, Font> Fonts { get; set; }

        public IDictionary<StyleEnum, ElementStyle> StylesByEnum { get; set; }
        public IList<ElementStyle> Styles { get; set; } = new List<ElementStyle>();

        #endregion

        #region Construction

        public DroidTheme()
        {
            Colors = new List<HexColor>();

            var theme = ThemeService.Instance.GetPlatformTheme(PlatformEnum.Droid, CurrentTheme);

            ColorsByEnum = theme.Colors;
            Fonts = theme.Fonts;
            StylesByEnum = theme.Styles;

            // The list order follows the dictionary's enumeration order, not the enum order.
            foreach (var entry in theme.Colors)
            {
                Colors.Add(entry.Value);
            }

            foreach (var entry in theme.Styles)
            {
                Styles.Add(entry.Value);
            }
        }

        #endregion

        public string GetThemeName()
        {
            return this.CurrentTheme.ToString();
        }
    }
}
