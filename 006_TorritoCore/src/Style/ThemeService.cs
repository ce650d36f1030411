using System;
using System.Collections.Generic;
using Torrito.Core.Style.Model;

namespace Torrito.Core.Style
{
    /// <summary>
    /// Keeps one <see cref="Theme"/> per platform and theme; a theme that was not asked for before
    /// starts empty and is filled by whoever defines its colors, fonts and styles.
    /// </summary>
    public class ThemeService
    {
        private static readonly Lazy<ThemeService> _instance = new Lazy<ThemeService>(() => new ThemeService());

        private readonly Dictionary<(PlatformEnum, ThemeEnum), Theme> _themes = new Dictionary<(PlatformEnum, ThemeEnum), Theme>();

        public static ThemeService Instance => _instance.Value;

        public Theme GetPlatformTheme(PlatformEnum platform, ThemeEnum theme)
        {
            lock (_themes)
            {
                if (!_themes.TryGetValue((platform, theme), out Theme result))
                {
                    result = new Theme();
                    _themes[(platform, theme)] = result;
                }
                return result;
            }
        }
    }
}
