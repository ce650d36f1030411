/*
 * Holds string constants in three structs that have only const fields, so callers read them
 * through the type name and never need an instance. Most values repeat their own constant name;
 * PairingViewModelBundleID and NotificationChannelId are the two exceptions.
 */
namespace Torrito.Appliances.Droid.Constants
{
    #region Public Structs

    public struct BundleConstants
    {
        #region Public Fields

        // Bundle Types
        public const string PairingViewModelBundleID = "BasePairingViewModel";

        /// <summary>
        /// Being const, these strings are compiled into every caller, so a changed value takes
        /// effect in another assembly only once that assembly is rebuilt.
        /// </summary>
        public const string PairingViewModelBundleKey = "PairingViewModelBundleKey";
        public const string NotificationViewModelBundleKey = "NotificationViewModelBundleKey";
        public const string RepetitionViewModelBundleKey = "RepetitionViewModelBundleKey";

        public const string NewRinsePlanFragmentBundleKey = "NewRinsePlanFragmentBundleKey";
        public const string NotificationFragmentBundleKey = "NotificationFragmentBundleKey";
        public const string RepetitionFragmentBundleKey = "RepetitionFragmentBundleKey";
        public const string LastShownFragmentBundleKey = "LastShownFragmentBundleKey";

        #endregion Public Fields
    }

    public struct DeviceFragmentBundleKeys
    {
        /// <summary>
        /// Each value here equals its identifier only by convention: renaming a constant leaves the
        /// key string unchanged, and editing the string leaves the name unchanged.
        /// </summary>
        public const string AutostartSelectedRinsePlanIndexParameter = "AutostartSelectedRinsePlanIndexParameter";
        public const string FabricationNumberParameter = "FabricationNumberParameter";
        public const string DeviceTypeParameter = "DeviceTypeParameter";

        public const string DeviceProtocolTypeParameter = "DeviceProtocolTypeParameter";

        public const string TargetState = "TargetState";

        /// <summary>
        /// Defines the Bundle Key for G7000 Autostart where the viewmodel of custom new rinse plan has to be stored
        /// </summary>
        public const string DeviceDetailsG7000NewRinsePlanViewOption = "DeviceDetailsG7000NewRinsePlanViewOption";
    }

    public struct NotificationConstants
    {
        #region Public Fields

        public const string NotificationChannelId = "Notification_Channel_Id";

        #endregion Public Fields
    }

    #endregion Public Structs
}
