/*
 * Constant string identifiers for the appliances navigation item and, in a nested class, the
 * temperature control help button.
 */
namespace Torrito.Appliances
{
    public static class AppliancesViewIdentifiers
    {
        public const string NavigationItem = "appliances_navigation_item";

        public static class TempControl
        {
            public const string HelpButton = "temp_control_help_button";

        }
    }
}
