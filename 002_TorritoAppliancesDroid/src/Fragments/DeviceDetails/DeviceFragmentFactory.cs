using System;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Enums;
using Android.OS;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Maps a device to its detail fragment; only washing machines, tumble dryers and dishwashers
    /// are handled here.
    /// </summary>
    public static class DeviceFragmentFactory
    {
        public static SupportFragment CreateDeviceFragment(Device device)
        {
            var deviceType = device.DeviceIdentification.DeviceType;
            switch (deviceType)
            {
                case DeviceTypeEnum.WashingMachine:
                    return CreateFragment<T1WashingMachineFragment>(deviceType, device.FabricationNumber, device.DeviceIdentification.ProtocolVersion);
                case DeviceTypeEnum.TumbleDryer:
                    return CreateFragment<T2TumbleDryerFragment>(deviceType, device.FabricationNumber, device.DeviceIdentification.ProtocolVersion);
                case DeviceTypeEnum.Dishwasher:
                    return CreateFragment<T8DishWasherFragment>(deviceType, device.FabricationNumber, device.DeviceIdentification.ProtocolVersion);
                default:
                    // Any other device type throws, so callers must only pass supported types.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The fragment gets its parameters through Arguments so the system can recreate it with
        /// them.
        /// </summary>
        private static TFragmentType CreateFragment<TFragmentType>(
            DeviceTypeEnum deviceType,
            string fabricationNumber, 
            ProtocolVersionEnum protocolType) where TFragmentType : SupportFragment, new()
        {
            Bundle bundle = new Bundle();
            bundle.PutString("FabricationNumberParameter", fabricationNumber);
            bundle.PutInt("DeviceTypeParameter", (int)deviceType);
            bundle.PutInt("DeviceProtocolTypeParameter", (int)protocolType);
            var fragment = Activator.CreateInstance<TFragmentType>();
            fragment.Arguments = bundle;
            // The retained instance keeps its state across configuration changes such as rotation.
            fragment.RetainInstance = true;
            return fragment;
        }
    }
}
