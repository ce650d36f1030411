/*
 * Groups pairing constants in nested structs that serve only as containers: REST paths and prefix,
 * HTTP header names and values, media types, group sizes, mDNS service names, a layout spacing,
 * resource file names and configuration keys.
 */
namespace Torrito.Appliances.Constants
{
    /// <summary>
    /// All members are const, so their values are copied into calling code at compile time, and a
    /// change takes effect only where callers are rebuilt.
    /// </summary>
    public struct PairingConstants
    {
        public struct REST
        {
            public const string HttpPrefix = "http://";
            /// <summary>
            /// Every path here has no leading slash and ends with one.
            /// </summary>
            public const string WlanListURL = "WLAN/Scan/";
            public const string WlanCredentialsURL = "WLAN/";
            /// <summary>
            /// The three TAN paths differ only in prefix, and their name suffixes match the
            /// HostType members Appliance, XGW3000 and Qivicon.
            /// </summary>
            public const string WlanTanURLAppliance = "Security/Cloud/TAN/";
            public const string WlanTanURLXGW3000 = "Rest/Security/Cloud/";
            public const string WlanTanURLQivicon = "TorritoRest/Security/Cloud/";
            public const string WlanStageURL = "Security/Cloud/Stage/";
            public const string GroupCommisioningURL = "Security/Commissioning/";
            public const string UpdateURL = "Update/";
        }

        public struct Header
        {
            public const string H256AuthorizationHeader = "TorritoH256";
        }

        public struct HeaderName
        {
            public const string AcceptHeaderName = "Accept";
            public const string AuthorizationHeaderName = "Authorization";
            public const string DateHeaderName = "Date";
            public const string HostHeaderName = "Host";
            public const string XSignatureHeaderName = "X-Signature";
            public const string ContentLengthHeaderName = "Content-Length";
            public const string ContentTypeHeaderName = "Content-Type";
        }

        public struct ContentType
        {
            public const string TorritoJsonUTF_8 = "application / vnd.torrito.v1 + json; charset = utf - 8";
            public const string ApplicationJson = "application/json";
        }

        public struct Accept
        {
            public const string TorritoJson = "application/vnd.torrito.v1 + json";
            public const string ApplicationJson = "application/json";
        }

        public struct Group
        {
            public const int KEY_LENGTH = 128;
            public const int ID_LENGTH = 16;
        }

        public struct MDNS
        {
            public const string LocalDomain = "local.";
            /// <summary>
            /// Service types in DNS-SD form: a service label, the _tcp protocol label, then the
            /// local. domain.
            /// </summary>
            public const string HomeApplianceHost = "_mieleathome._tcp.local.";
            public const string ProApplianceHost = "_mielesemiprof._tcp.local.";
            public const string TorritoString = "Torrito";
            /// <summary>
            /// This is a verbatim literal, so it holds a backslash followed by 032 as four
            /// characters, not a C# escape.
            /// </summary>
            public const string CharSequence032 = @"\032";
        }

        public struct Layout
        {
            public const int HeadlineVerticalSpacing = 10;
        }

        public struct InternalResource
        {
            public const string PAIRING_CONFIGURATION_RESOURCE = "pro_pairing_configuration.json";
            public const string PRO_PAIRING_CONFIGURATION_RESOURCE = "pro_pairing_configuration.json";
        }

        public struct ConfigurationIdentifier
        {
            /// <summary>
            /// Keys passed with a pairing view to ConfigurationService lookups; when a lookup
            /// returns nothing, the pairing view models fall back to built-in text or images.
            /// </summary>
            public const string DEVICE_IMAGE="DeviceImage";
            public const string IMAGE="Image";
            public const string TEXT1="Text1";
            public const string TEXT2="Text2";
            public const string TEXT3="Text3";
        }
    }

    
}
