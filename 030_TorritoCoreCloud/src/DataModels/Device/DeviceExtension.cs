namespace Torrito.Core.Cloud.DataModels.Device
{
    public static class DeviceExtension
    {
        /// <summary>
        /// The device as the cloud sends it. The state is always set (status 0 when the device has
        /// none), so a path such as "State/ProgramID" can be walked on the result.
        /// </summary>
        public static DeviceDto ToDto(this Device device) => new DeviceDto
        {
            FabricationNumber = device.FabricationNumber,
            Hostname = device.Hostname,
            HostType = device.HostType,
            DeviceIdentification = device.DeviceIdentification,
            DeviceState = new DeviceStateDto
            {
                Status = (int)(device.DeviceState?.Status ?? 0),
                ProgramId = device.DeviceState?.ProgramId ?? 0,
                RemainingTime = device.DeviceState?.RemainingTime ?? System.TimeSpan.Zero,
                Light = device.DeviceState?.Light,
                VentilationStep = device.DeviceState?.VentilationStep,
                TargetTemperature = device.DeviceState?.TargetTemperature,
                Temperature = device.DeviceState?.Temperature,
                PlateStep = device.DeviceState?.PlateStep,
                MobileControl = device.DeviceState?.MobileControl,
                RemoteControl = device.DeviceState?.RemoteControl,
                SignalInfo = device.DeviceState?.SignalInfo ?? false
            },
            ProductList = device.ProductList,
            Services = device.Services
        };
    }
}
