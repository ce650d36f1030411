/*
 * String keys for values stored in and read from Android Bundle arguments in the settings screens.
 */
namespace Torrito.Settings.Droid.Constants
{
    public static class BundleKeyConstants
    {
        public const string PushConfiguration = "PushConfiguration";
        public const string FabricationNumber = "FabricationNumber";
        public const string HostType = "HostType";
        public const string HostName = "HostName";
        public const string CurrentApplianceName = "CurrentApplianceName";
        public const string AreUnregisteredDevicesAvailable = "AreUnregisteredDevicesAvailable";
        /// <summary>
        /// ShowroomModeAlertDialog reads this key to replace its default description. The stored
        /// value differs from the constant's name, so always use the constant.
        /// </summary>
        public const string ShowroomDescription = "ShowroomDescriptionKey";
        public const string Device = "Device";
        public const string DeviceName = "DeviceName";
        public const string ShowRemoveButtonKey = "show_remove_button";
    }
}
