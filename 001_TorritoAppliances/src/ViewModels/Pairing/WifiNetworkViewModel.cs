/*
 * Wraps a WifiNetwork and derives a device type, a subtype and a display label from its SSID. Each
 * of the three getters calls UpdateParsedFieldsIfNecessary, which parses again only when the SSID
 * differs from the last parsed one, so results stay cached until the SSID changes. Parsing checks
 * the SSID pattern, tries the last hyphen segment as a type and as a subtype, and asks the pairing
 * configuration for a localized appliance name. IsApplianceHotspot builds on these getters.
 */
using Torrito.Appliances.Services.Pairing;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Appliances.Pairing.MDNS.Model;
using DeviceTypeEnum = Torrito.Core.Model.Enums.DeviceTypeEnum;
using DeviceSubTypeEnum = Torrito.Core.Model.Enums.DeviceSubTypeEnum;
using Torrito.Application.Base.StringLocalizationExtensions;
using System.Text.RegularExpressions;
using Torrito.Appliances.Models;
using System;
using System.Linq;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class WifiNetworkViewModel
    {
        
        private string _parsedSSID;
        private DeviceTypeEnum _deviceType;
        private DeviceSubTypeEnum _deviceSubType;
        private string _displayText;

        public WifiNetwork WifiNetwork { get; }

        /// <summary>
        /// True when either the type or the subtype was recognized; reading it triggers a parse if
        /// one is needed.
        /// </summary>
        public bool IsApplianceHotspot => DeviceType != DeviceTypeEnum.UnrecognizedDevice || DeviceSubType != DeviceSubTypeEnum.Invalid;

        public DeviceTypeEnum DeviceType
        {
            get
            {
                UpdateParsedFieldsIfNecessary();
                return _deviceType;
            }
            // A set value lasts only until the next parse: if the SSID has changed or was never
            // parsed, the following read overwrites it.
            set
            {
                _deviceType = value;
            }
        }

        public DeviceSubTypeEnum DeviceSubType
        {
            get
            {
                UpdateParsedFieldsIfNecessary();
                return _deviceSubType;
            }
            set
            {
                _deviceSubType = value;
            }
        }

        public string DisplayText
        {
            get
            {
                UpdateParsedFieldsIfNecessary();
                return _displayText;
            }
            set
            {
                _displayText = value;
            }
        }
        /// <summary>
        /// Built per instance, so the pairing configuration is loaded each time a view model is
        /// created.
        /// </summary>
        private PairingConfigurationService _configurationService = new PairingConfigurationService(new PairingResourceService().GetPairingConfiguration());

        public WifiNetworkViewModel(WifiNetwork wifiNetwork)
        {
            WifiNetwork = wifiNetwork;
        }


        private void UpdateParsedFieldsIfNecessary()
        {
            if (_parsedSSID == WifiNetwork.SSID) return;

            _parsedSSID = WifiNetwork.SSID;

           var (deviceType, deviceSubType, displayText) = ParseSSID(_parsedSSID);

            DeviceType = deviceType;
            DeviceSubType = deviceSubType;
            DisplayText = displayText;                        
        }

        private ( DeviceTypeEnum, DeviceSubTypeEnum,string) ParseSSID(string ssid)
        {
            if (string.IsNullOrWhiteSpace(ssid))
            {
                return (DeviceTypeEnum.UnrecognizedDevice, DeviceSubTypeEnum.Invalid, ssid);
            }

            // Counts hyphens, not parts: "Torrito@home-123-Oven" gives three parts and
            // numberOfComponents 2.
            var components = ssid.Split('-');
            var numberOfComponents = components.Length - 1;

            // Accepts the bare prefix, or the prefix plus at least two hyphen-led segments, and
            // rejects more than three hyphens; "Torrito@home-Oven" fails the pattern.
            if (numberOfComponents > 3 || (!Regex.IsMatch(ssid, "^Torrito@home(-.*-.*)?$")))
            {
                return (DeviceTypeEnum.UnrecognizedDevice, DeviceSubTypeEnum.Invalid, ssid);
            }
            
            // The same last segment, e.g. "Oven", is parsed both as a device type and as a
            // subtype.
            var deviceType = DeviceTypeEnumExtension.Parse(components.Last());
            var deviceSubtype = DeviceSubTypeEnumExtension.Parse(components.Last());
            

            // Rejects the SSID only when neither parse recognizes the segment.
            if (deviceType == DeviceTypeEnum.UnrecognizedDevice &&
                (deviceSubtype == DeviceSubTypeEnum.Invalid || deviceSubtype == DeviceSubTypeEnum.Invalid))
            {
                return (DeviceTypeEnum.UnrecognizedDevice, DeviceSubTypeEnum.Invalid, ssid);
            }
            


            var applianceType = string.Empty;

            if (deviceType != DeviceTypeEnum.UnrecognizedDevice)
            {
                applianceType = deviceType.ToString();
            }

            // A CoffeeMaker is labelled with the TeaSystem name unless a configured localization
            // below replaces it.
            if (deviceType == DeviceTypeEnum.CoffeeMaker)
            {
                applianceType = DeviceTypeEnum.TeaSystem.ToString();
            }


            // The subtype name is used only when the type is unrecognized.
            if (deviceType == DeviceTypeEnum.UnrecognizedDevice && deviceSubtype != DeviceSubTypeEnum.Invalid)
            {
                applianceType = deviceSubtype.ToString();
            }
            
            // Looks up a configured localization key for this type and subtype as an Appliance
            // host; a non-null key is localized and replaces the label.
            var config = _configurationService.GetApplianceLocalization(new Models.Pairing.ApplianceSelection(string.Empty, new System.Collections.Generic.HashSet<DeviceTypeEnum> { deviceType}, HostType.Appliance, deviceSubtype));

            if (config != null)
            {
                applianceType=config.Localize();
            }

            // Needs at least two parts; "Torrito@home-123-Oven" becomes "Torrito@home-<label>
            // (123)". With three hyphens the middle two parts are kept, e.g. "(123-456)".
            var displayText = components[0] + "-" + applianceType + " (" + components[1] + ")";
            if (numberOfComponents == 3)
            {
                displayText = components[0] + "-" + applianceType + " (" + components[1] + "-" + components[2] + ")"; 
            }

            return (deviceType, deviceSubtype, displayText);
        }

    }
}
