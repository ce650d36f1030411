/*
 * Maps each appliance type to an Android drawable resource id for two places in the UI: a
 * full-size background image and a small list icon. Both are stateless extension methods on
 * DeviceTypeEnum, so they can be called in any order. Each is a single switch that groups variants
 * of one appliance, such as the 220v models, onto one image. The two methods signal a missing
 * image differently: the background lookup returns -1 for any type it does not list, while the
 * icon lookup returns 0 for some listed types and a generic icon for unlisted ones.
 */
using AndroidResource = Torrito.Appliances.Droid.Resource;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Droid.Extensions
{
    public static class DeviceTypeEnumExtension
    {
        /// <summary>
        /// Returns the drawable id of the full-size image for a device type. Voltage variants share
        /// their base model's image, and several oven and steam-oven types share one image. A new
        /// enum member needs a case here, otherwise it falls to the -1 default.
        /// </summary>
        public static int GetOffScreenBackgroundImage(this DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                // Stacked case labels fall through to one return, so WashingMachine and
                // WashingMachineWith220v yield the identical drawable id.
                case DeviceTypeEnum.WashingMachine:
                case DeviceTypeEnum.WashingMachineWith220v:
                    return AndroidResource.Drawable.img_waschautomat;
                case DeviceTypeEnum.Dishwasher:
                case DeviceTypeEnum.DishwasherWith220v:
                    return AndroidResource.Drawable.img_geschirrspueler;
                case DeviceTypeEnum.TumbleDryer:
                case DeviceTypeEnum.DryerWith220v:
                    return AndroidResource.Drawable.img_trockner;
                case DeviceTypeEnum.Washer_Dryer:
                    return AndroidResource.Drawable.img_waschtrockner;
                case DeviceTypeEnum.InductionHobs:
                case DeviceTypeEnum.Hobs:
                    return AndroidResource.Drawable.img_kochfeld;
                case DeviceTypeEnum.CoffeeMaker:
                    return AndroidResource.Drawable.img_kaffeevollautomat;
                // All three steam-oven variants share one image, while SteamOvenCombination
                // further down has its own.
                case DeviceTypeEnum.SteamOven:
                case DeviceTypeEnum.SteamOvenTall:
                case DeviceTypeEnum.SteamOven_Microwave:
                    return AndroidResource.Drawable.img_dampfgarer;
                case DeviceTypeEnum.ElectricalOven:
                case DeviceTypeEnum.ElectricalOven_Microwave:
                case DeviceTypeEnum.OvenWithFoodSensorAndMicrowaveFunction:
                case DeviceTypeEnum.SpeedOvenWithMicrowaveFunction:
                    return AndroidResource.Drawable.img_Backofen;
                // Maps to the same drawable as the four oven types in the group above.
                case DeviceTypeEnum.CombinationMicrowaveWithGrill:
                    return AndroidResource.Drawable.img_Backofen;
                case DeviceTypeEnum.SteamOvenCombination:
                    return AndroidResource.Drawable.img_combi_dampfgarer;
                case DeviceTypeEnum.Hood:
                    return AndroidResource.Drawable.img_haube;
                case DeviceTypeEnum.Freezer:
                    return AndroidResource.Drawable.img_gefrierschrank;
                case DeviceTypeEnum.WineStorageCabinet:
                case DeviceTypeEnum.GourmetTemperatureZone:
                case DeviceTypeEnum.ColdTemperatureZone:
                    return AndroidResource.Drawable.img_weinschrank;
                // Any type not listed, such as Refrigerator, Refrigerator_Freezer or
                // CleanSteelHobOvenCombination, yields -1. That is not a resource id, so loading
                // it as a drawable would fail, and callers have to check for it first.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the drawable id of the small icon shown for a device in a list. Every branch
        /// assigns imageResource, and a single return follows the switch.
        /// </summary>
        public static int GetNativeDeviceIcon(this DeviceTypeEnum deviceType)
        {
            // Left unassigned here; the C# definite-assignment rule is met because every case,
            // including default, sets it before the return.
            int imageResource;
            switch (deviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                case DeviceTypeEnum.WashingMachineWith220v:
                    imageResource = AndroidResource.Drawable.devicelist_icon_washingmachine;
                    break;
                case DeviceTypeEnum.TumbleDryer:
                case DeviceTypeEnum.DryerWith220v:
                    imageResource = AndroidResource.Drawable.devicelist_icon_dryer;
                    break;
                case DeviceTypeEnum.Dishwasher:
                case DeviceTypeEnum.DishwasherWith220v:
                    imageResource = AndroidResource.Drawable.devicelist_icon_dishwasher;
                    break;
                // Several listed types, starting with the ovens here, get 0 rather than an icon. 0
                // is never a valid Android resource id, so these types come back as "no icon",
                // which differs from the unrecognized icon that unlisted types get.
                case DeviceTypeEnum.ElectricalOven:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.ElectricalOven_Microwave:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.OvenWithFoodSensorAndMicrowaveFunction:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.CombinationMicrowaveWithGrill:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.InductionHobs:
                    imageResource = AndroidResource.Drawable.devicelist_icon_stove;
                    break;
                case DeviceTypeEnum.SteamOven:
                    imageResource = 0;
                    break;
                // The only case that maps to the warming-drawer icon.
                case DeviceTypeEnum.CleanSteelHobOvenCombination:
                    imageResource = AndroidResource.Drawable.devicelist_icon_warmingdrawer;
                    break;
                case DeviceTypeEnum.CoffeeMaker:
                    imageResource = AndroidResource.Drawable.devicelist_icon_coffeemaker;
                    break;
                case DeviceTypeEnum.Hood:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.Refrigerator:
                    imageResource = AndroidResource.Drawable.devicelist_icon_fridge;
                    break;
                case DeviceTypeEnum.Freezer:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.Refrigerator_Freezer:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.Washer_Dryer:
                    imageResource = AndroidResource.Drawable.devicelist_icon_washdryer;
                    break;
                case DeviceTypeEnum.Hobs:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.SteamOvenCombination:
                    imageResource = AndroidResource.Drawable.devicelist_icon_steamovencombination;
                    break;
                case DeviceTypeEnum.WineStorageCabinet:
                    imageResource = AndroidResource.Drawable.devicelist_icon_winestorage;
                    break;
                case DeviceTypeEnum.GourmetTemperatureZone:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.ColdTemperatureZone:
                    imageResource = 0;
                    break;
                case DeviceTypeEnum.SteamOven_Microwave:
                    imageResource = AndroidResource.Drawable.devicelist_icon_steamovenmicrowave;
                    break;
                // Types not named above, for example SpeedOvenWithMicrowaveFunction or
                // SteamOvenTall, get the generic unrecognized icon, so this method never returns
                // -1.
                default:
                    imageResource = AndroidResource.Drawable.devicelist_icon_unrecognized;
                    break;
            }
            return imageResource;
        }
    }
}
