/*
 * Gives the localized labels of the main navigation entries.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Application.Base
{
    /// <summary>The names of the main navigation entries.</summary>
    public static class NavigationViewModel
    {
        /// <summary>
        /// Looked up on each read; a key without a text shows the key itself.
        /// </summary>
        public static string DevicesItemName => "APP__NAVIGATION_DEVICES".Localize();

        public static string RecipesItemName => "APP__NAVIGATION_RECIPES".Localize();

        public static string SettingsItemName => "APP__NAVIGATION_SETTINGS".Localize();
    }
}
