/*
 * Chooses and builds the detail fragment for a device from DeviceIdentification.DeviceType, using
 * device checks where one type has two screens. Each created fragment gets the same argument
 * bundle: fabrication number, device type and protocol version, with the two enums stored as ints.
 * Types without a case, and coffee makers for which IsCm7 is false, get null.
 */
using System;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Enums;
using Android.OS;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.H7000Oven;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T25WarmingDrawer;
using Torrito.Core.Model.Extensions;
using T33WineCoolerFragment = Torrito.Appliances.Droid.Fragments.DeviceDetails.T33WineCooler.T33WineCoolerFragment;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Maps a device to its detail fragment: the screen 002 holds for its type (a DOP2 HDR
    /// dishwasher gets the G7000 tabs, a DOP2 coffee maker the CM7 tabs, a DOP2 MBUS oven the
    /// H7000 tabs); null for the others.
    /// </summary>
    public static class DeviceFragmentFactory
    {
        /// <summary>
        /// device and its DeviceIdentification are dereferenced without checks, so both must be
        /// non-null.
        /// </summary>
        public static SupportFragment CreateDeviceFragment(Device device)
        {
            // The type picks the screen; the protocol version is only passed on to the fragment in
            // its arguments.
            var deviceType = device.DeviceIdentification.DeviceType;
            var protocolVersion = device.DeviceIdentification.ProtocolVersion;
            switch (deviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                    return CreateFragment<T1WashingMachineFragment>(deviceType, device.FabricationNumber, device.DeviceIdentification.ProtocolVersion);
                case DeviceTypeEnum.TumbleDryer:
                    return CreateFragment<T2TumbleDryerFragment>(deviceType, device.FabricationNumber, device.DeviceIdentification.ProtocolVersion);
                // A guarded case must stay above the plain case of the same type, since the plain
                // case matches every dishwasher and C# rejects a later guarded case as
                // unreachable; dishwashers for which IsG7000DishWasher is true get the tabbed
                // fragment, all others T7DishWasherFragment.
                case DeviceTypeEnum.Dishwasher when device.IsG7000DishWasher():
                    return CreateFragment<G7000DishwasherTabbedFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.Dishwasher:
                    return CreateFragment<T7DishWasherFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.Semi_Professional_Dishwasher:
                    return CreateFragment<T8DishWasherFragment>(deviceType, device.FabricationNumber, device.DeviceIdentification.ProtocolVersion);
                case DeviceTypeEnum.Washer_Dryer:
                    return CreateFragment<T24WasherDryerFragment>(deviceType, device.FabricationNumber, protocolVersion);
                // Same pattern: IsH7000Oven selects the tabbed oven screen, and other electrical
                // ovens get T12ElectricalOvenFragment.
                case DeviceTypeEnum.ElectricalOven when device.IsH7000Oven():
                    return CreateFragment<H7000OvenTabbedFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.ElectricalOven:
                    return CreateFragment<T12ElectricalOvenFragment>(deviceType, device.FabricationNumber, protocolVersion);
                // These four oven types share BaseOvenFragment and differ only in the view model
                // type argument, which decides where the texts and values come from.
                case DeviceTypeEnum.ElectricalOven_Microwave:
                    return CreateFragment<BaseOvenFragment<T13ElectricalOvenMicrowaveViewModel>>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.SteamOven:
                    return CreateFragment<BaseOvenFragment<T15SteamOvenViewModel>>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.SteamOvenCombination:
                    return CreateFragment<BaseOvenFragment<T31SteamOvenCombinationViewModel>>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.SteamOven_Microwave:
                    return CreateFragment<BaseOvenFragment<T45SteamOvenMicrowaveViewModel>>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.Hobs:
                    return CreateFragment<T14HobsFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.InductionHobs:
                    return CreateFragment<T27InductionHobsFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.Hood:
                    return CreateFragment<T18HoodFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.WarmerDrawer:
                    return CreateFragment<WarmingDrawerFragment>(deviceType, device.FabricationNumber, protocolVersion);
                // Only the guarded coffee-maker case exists, so a coffee maker for which IsCm7 is
                // false reaches default.
                case DeviceTypeEnum.CoffeeMaker when device.IsCm7():
                    return CreateFragment<CM7CoffeeMakerFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.WineStorageCabinet:
                    return CreateFragment<T32WineCoolerFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.WineTemperatureCabinet:
                    return CreateFragment<T33WineCoolerFragment>(deviceType, device.FabricationNumber, protocolVersion);
                case DeviceTypeEnum.WineTemperature_StorageCabinet:
                    return CreateFragment<T34WineCoolerFragment>(deviceType, device.FabricationNumber, protocolVersion);
                default:
                    // A type without a screen of its own has no details fragment: the general
                    // information stays.
                    return null;
            }
        }

        /// <summary>
        /// The new() constraint lets Activator.CreateInstance build the fragment with its
        /// parameterless constructor, which is why each listed fragment keeps one.
        /// </summary>
        private static TFragmentType CreateFragment<TFragmentType>(
            DeviceTypeEnum deviceType,
            string fabricationNumber, 
            ProtocolVersionEnum protocolType) where TFragmentType : SupportFragment, new()
        {
            Bundle bundle = new Bundle();
            // Code reading these Arguments must use the same three key strings, and must cast the
            // ints back to DeviceTypeEnum and ProtocolVersionEnum.
            bundle.PutString("FabricationNumberParameter", fabricationNumber);
            bundle.PutInt("DeviceTypeParameter", (int)deviceType);
            bundle.PutInt("DeviceProtocolTypeParameter", (int)protocolType);
            var fragment = Activator.CreateInstance<TFragmentType>();
            fragment.Arguments = bundle;
            // RetainInstance keeps this fragment object across activity re-creation, such as a
            // rotation, instead of building a new one.
            fragment.RetainInstance = true;
            return fragment;
        }
    }
}
