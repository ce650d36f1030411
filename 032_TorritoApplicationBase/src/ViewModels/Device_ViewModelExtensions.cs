using Torrito.Application.Base.Miscellaneous;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Enums;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// Texts the screens show for a device.
    /// </summary>
    public static class Device_ViewModelExtensions
    {
        /// <summary>
        /// The localized name of the device's type, or an empty text when it has no identification.
        /// </summary>
        public static string DeviceType_DisplayString(this DeviceIdentification deviceIdentification)
        {
            return deviceIdentification == null ? string.Empty : DeviceIdentificationHelper.DeviceType_DisplayString((int)deviceIdentification.DeviceType);
        }

        /// <summary>
        /// The localized text of the device's state; the appliance model's state wins where the
        /// screen has one. A device without a state gives an empty text.
        /// </summary>
        public static string DeviceState_DisplayString(this Device device, ApplianceModel applianceModel = null)
        {
            var status = applianceModel?.State?.Value ?? device?.DeviceState?.Status;
            return status == null ? string.Empty : ("APP__DEVICE_STATUS_" + status.Value.ToString().ToUpperInvariant() + "__INFO").Localize();
        }

        /// <summary>
        /// The name of the device list icon (a drawable) for the device's type; a type without an
        /// icon of its own, or no identification, gets the unrecognized icon.
        /// </summary>
        public static string DeviceType_Image(this DeviceIdentification deviceIdentification)
        {
            if (deviceIdentification?.DeviceSubType == DeviceSubTypeEnum.DialogOven)
            {
                return "devicelist_icon_dialogoven";
            }

            switch (deviceIdentification?.DeviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                case DeviceTypeEnum.Semi_Professional_WashingMachine:
                    return "devicelist_icon_washingmachine";
                case DeviceTypeEnum.TumbleDryer:
                case DeviceTypeEnum.Semi_Professional_TumbleDryer:
                    return "devicelist_icon_dryer";
                case DeviceTypeEnum.Washer_Dryer:
                    return "devicelist_icon_washdryer";
                case DeviceTypeEnum.Dishwasher:
                case DeviceTypeEnum.Semi_Professional_Dishwasher:
                    return "devicelist_icon_dishwasher";
                case DeviceTypeEnum.RangeCooker:
                case DeviceTypeEnum.RangeCooker_Microwave:
                    return "devicelist_icon_stove";
                case DeviceTypeEnum.ElectricalOven:
                case DeviceTypeEnum.ElectricalOven_Double:
                    return "devicelist_icon_oven";
                case DeviceTypeEnum.ElectricalOven_Microwave:
                case DeviceTypeEnum.ElectricalOven_Microwave_Double:
                case DeviceTypeEnum.Microwave_Double:
                    return "devicelist_icon_microwaveoven";
                case DeviceTypeEnum.Hobs:
                case DeviceTypeEnum.InductionHobs:
                    return "devicelist_icon_hob";
                case DeviceTypeEnum.SteamOven:
                case DeviceTypeEnum.SteamOven_Double:
                    return "devicelist_icon_steamoven";
                case DeviceTypeEnum.SteamOvenCombination:
                case DeviceTypeEnum.SteamOvenCombination_Double:
                    return "devicelist_icon_steamovencombination";
                case DeviceTypeEnum.SteamOven_Microwave:
                    return "devicelist_icon_steamovenmicrowave";
                case DeviceTypeEnum.CoffeeMaker:
                    return "devicelist_icon_coffeemaker";
                case DeviceTypeEnum.Refrigerator:
                    return "devicelist_icon_fridge";
                case DeviceTypeEnum.Freezer:
                    return "devicelist_icon_freezer";
                case DeviceTypeEnum.Refrigerator_Freezer:
                    return "devicelist_icon_fridgefreezer";
                case DeviceTypeEnum.WineStorageCabinet:
                case DeviceTypeEnum.WineTemperatureCabinet:
                case DeviceTypeEnum.WineTemperature_StorageCabinet:
                    return "devicelist_icon_winestorage";
                case DeviceTypeEnum.WarmerDrawer:
                    return "devicelist_icon_warmingdrawer";
                default:
                    return "devicelist_icon_unrecognized";
            }
        }
    }
}
