namespace Torrito.Core.CloudConnection.Constants
{
    /// <summary>
    /// Resources of the cloud's REST interface, relative to its base address.
    /// </summary>
    public static class CloudResources
    {
        public const string Login = "Login/";
        public const string Password = "Password/";
        public const string User = "User/";
        public const string UserCheck = "User/Check/";
        public const string UserForm = "UserForm/";
        public const string SignUp = "SignUp/";
        public const string Devices = "Devices/";
        public const string Hosts = "Hosts/";
        public const string Countries = "Countries/";
        public const string Push = "Push/";
        public const string PushToken = "Push/Token/";
        public const string Registration = "Registration/";
        public const string Autostart = "Autostart/";
        public const string Products = "Products/";
        public const string Accessories = "Accessories/";
        public const string TabCount = "TabCount/";
        public const string Beans = "Beans/";

        /// <summary>
        /// Resource a gateway answers itself; the request names the gateway in a Host header.
        /// </summary>
        public const string GatewayUpdate = "Update/";

        public static string Device(string fabricationNumber) => Devices + fabricationNumber + "/";

        public static string Host(string hostName) => Hosts + hostName + "/";
    }
}
