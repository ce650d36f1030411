/*
 * Maps an appliance device type to the list of actions offered for it in the device list. The
 * single extension method switches on the type and groups types that share the same set of
 * actions. It builds a fresh result list on every call.
 */
namespace Torrito.Core.DomainMapping.Extensions
{
    using System.Collections.Generic;
    using Torrito.Core.Appliances;
    using Torrito.Core.Model.Enums;

    /// <summary>
    /// DeviceType extension.
    /// </summary>
    public static class DeviceTypeExtension
    {
        /// <summary>
        /// Gets the possible device list actions.
        /// </summary>
        /// <returns>List of possible device list actions.</returns>
        public static List<ApplianceActionType> GetPossibleDeviceListActions(this DeviceTypeEnum deviceType)
        {
            // Every branch creates a new list, so a caller may add or remove entries without
            // affecting later calls. The entries come back in the order written here.
            switch (deviceType)
            {
                // The washing, drying, dishwashing and warmer drawer types all share the two-item
                // Start/Stop set.
                case DeviceTypeEnum.WashingMachine:
                case DeviceTypeEnum.TumbleDryer:
                case DeviceTypeEnum.Semi_Professional_WashingMachine:
                case DeviceTypeEnum.Semi_Professional_TumbleDryer:
                case DeviceTypeEnum.Dishwasher:
                case DeviceTypeEnum.Semi_Professional_Dishwasher:
                case DeviceTypeEnum.Washer_Dryer:
                case DeviceTypeEnum.WarmerDrawer:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.Start,
                        ApplianceActionType.Stop
                    };

                // The coffee maker combines the two light actions with Stop, giving three entries
                // and no Start.
                case DeviceTypeEnum.CoffeeMaker:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.LightOn,
                        ApplianceActionType.LightOff,
                        ApplianceActionType.Stop
                    };

                case DeviceTypeEnum.Hood:
                case DeviceTypeEnum.WineStorageCabinet:
                case DeviceTypeEnum.WineTemperatureCabinet:
                case DeviceTypeEnum.WineTemperature_StorageCabinet:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.LightOn,
                        ApplianceActionType.LightOff
                    };

                // Every oven, steam oven and microwave type listed here gets Stop as its only
                // action.
                case DeviceTypeEnum.RangeCooker:
                case DeviceTypeEnum.ElectricalOven:
                case DeviceTypeEnum.ElectricalOven_Microwave:
                case DeviceTypeEnum.SteamOven:
                case DeviceTypeEnum.SteamOvenCombination:
                case DeviceTypeEnum.ElectricalOven_Double:
                case DeviceTypeEnum.SteamOven_Double:
                case DeviceTypeEnum.SteamOvenCombination_Double:
                case DeviceTypeEnum.Microwave_Double:
                case DeviceTypeEnum.ElectricalOven_Microwave_Double:
                case DeviceTypeEnum.SteamOven_Microwave:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.Stop
                    };

                // Freezer and Refrigerator each get a Stop/Start pair, with Stop first.
                case DeviceTypeEnum.Freezer:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.StopSuperfreezing,
                        ApplianceActionType.StartSuperfreezing
                    };

                case DeviceTypeEnum.Refrigerator:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.StopSupercooling,
                        ApplianceActionType.StartSupercooling
                    };

                // The combined refrigerator-freezer gets both pairs, cooling first and then
                // freezing, for four entries in total.
                case DeviceTypeEnum.Refrigerator_Freezer:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.StopSupercooling,
                        ApplianceActionType.StartSupercooling,
                        ApplianceActionType.StopSuperfreezing,
                        ApplianceActionType.StartSuperfreezing
                    };

                // Both hob types get three hob-specific actions and no Start or Stop.
                case DeviceTypeEnum.Hobs:
                case DeviceTypeEnum.InductionHobs:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.HobStatus,
                        ApplianceActionType.HobTimer,
                        ApplianceActionType.HobSettings
                    };

                // Any type not listed gets an empty list rather than null, so callers can iterate
                // over the result without a null check.
                default:
                    return new List<ApplianceActionType>();
            }
        }
    }
}
