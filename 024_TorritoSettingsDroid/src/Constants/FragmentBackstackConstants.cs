/*
 * String names for settings fragments and dialogs, kept in one place so every caller uses the same
 * text for a given screen. All eighteen values are distinct.
 */
namespace Torrito.Settings.Droid.Constants
{
    public static class FragmentBackstackConstants
    {
        public const string AppliancesList = "appliances_list";
        public const string ApplianceDetails = "appliance_details";
        public const string ApplianceNetworkSettings = "appliance_network_settings";
        public const string ApplianceEditName = "appliance_details_editname";
        public const string ViewUserAccount = "view_account";
        /// <summary>
        /// Several values do not follow their constant names (here, and for Consumables and
        /// GatewayDetails), so refer to the constant rather than a string built from the name.
        /// </summary>
        public const string UnregisterAppliances = "unregistered_appliances";
        public const string RegisterAppliance = "register_appliance";
        public const string RegisterApplianceFragment = "register_appliances_fragment";
        public const string RegisterApplianceSuccessful = "register_appliance_successful";
        public const string ChangePassword = "change_password";
        public const string WebViewFragment = "webview_fragment";
        public const string LastShownFragment = "last_shown_fragment";
        public const string GatewayDetails = "gateway_details_fragment";
        public const string ErrorViewFragment = "error_view_fragment";
        public const string NoConnectionFragment = "no_connection_view_fragment";
        public const string PasswordDialog = "password_dialog";
        public const string Consumables = "order_consumable";
        public const string ChangePasswordSuccessfulFragment = "settings_password_changed_successful";

    }
}
