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
            // Each call builds a new list, so a caller may add to or remove from the result
            // without affecting other callers or later calls.
            switch (deviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                case DeviceTypeEnum.TumbleDryer:
                case DeviceTypeEnum.WashingMachineSemiProfessional:
                case DeviceTypeEnum.TumbleDryerSemiProfessional:
                case DeviceTypeEnum.Dishwasher:
                case DeviceTypeEnum.DishwasherSemiProfessional:
                case DeviceTypeEnum.WasherDryer:
                case DeviceTypeEnum.DishWarmer:
                    // Appliances that run programs offer Start and Stop from the device list.
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.Start,
                        ApplianceActionType.Stop
                    };

                // The coffee system gets the light actions plus Stop, but no Start.
                case DeviceTypeEnum.CoffeeSystem:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.LightOn,
                        ApplianceActionType.LightOff,
                        ApplianceActionType.Stop
                    };

                // These types only offer light control; none of them has a Stop action.
                case DeviceTypeEnum.Hood:
                case DeviceTypeEnum.WineCabinet:
                case DeviceTypeEnum.WineConditioningUnit:
                case DeviceTypeEnum.WineStorageConditioningUnit:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.LightOn,
                        ApplianceActionType.LightOff
                    };

                // Cooking appliances can only be stopped remotely, never started from the list.
                case DeviceTypeEnum.Cooker:
                case DeviceTypeEnum.Oven:
                case DeviceTypeEnum.OvenMicrowave:
                case DeviceTypeEnum.SteamOven:
                case DeviceTypeEnum.SteamOvenCombination:
                case DeviceTypeEnum.DoubleOven:
                case DeviceTypeEnum.DoubleSteamOven:
                case DeviceTypeEnum.DoubleSteamOvenCombination:
                case DeviceTypeEnum.DoubleMicrowave:
                case DeviceTypeEnum.DoubleMicrowaveOven:
                case DeviceTypeEnum.SteamOvenMicrowaveCombination:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.Stop
                    };

                // Each super mode is listed as a Stop and Start pair, with Stop first; the
                // fridge-freezer combines both pairs in the same order.
                case DeviceTypeEnum.Freezer:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.StopSuperFreezing,
                        ApplianceActionType.StartSuperFreezing
                    };

                case DeviceTypeEnum.Fridge:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.StopSuperCooling,
                        ApplianceActionType.StartSuperCooling
                    };

                case DeviceTypeEnum.FridgeFreezer:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.StopSuperCooling,
                        ApplianceActionType.StartSuperCooling,
                        ApplianceActionType.StopSuperFreezing,
                        ApplianceActionType.StartSuperFreezing
                    };

                // Hobs list status, timer and settings entries instead of run actions.
                case DeviceTypeEnum.HobHighlight:
                case DeviceTypeEnum.HobInduction:
                    return new List<ApplianceActionType>
                    {
                        ApplianceActionType.HobStatus,
                        ApplianceActionType.HobTimer,
                        ApplianceActionType.HobSettings
                    };

                // Types not listed here, including any added to the enum later, get an empty list
                // rather than null, so callers can iterate the result without a null check.
                default:
                    return new List<ApplianceActionType>();
            }
        }
    }
}
