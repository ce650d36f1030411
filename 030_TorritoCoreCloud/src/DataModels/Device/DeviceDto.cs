/*
 * The cloud's JSON for hosts, devices and device states is read into these DTOs, and each level's
 * ToModel builds the model for that level. HostDto.ToModel calls DeviceDto.ToModel for each
 * device, which calls DeviceStateDto.ToModel for the state. Null lists become empty lists. State
 * members that have no typed property land in Values, and they are applied to the model before the
 * typed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Cloud.DataModels.Device
{
    /// <summary>
    /// A device as the cloud sends it (JSON).
    /// </summary>
    public class DeviceDto
    {
        public string FabricationNumber { get; set; }

        public string Hostname { get; set; }

        public HostTypeEnum HostType { get; set; }

        public DeviceIdentification DeviceIdentification { get; set; }

        public DeviceStateDto DeviceState { get; set; }

        public List<ProductListItem> ProductList { get; set; }

        public Model.DataModels.Services Services { get; set; }

        public Device ToModel()
        {
            return new Device
            {
                FabricationNumber = FabricationNumber,
                Hostname = Hostname,
                HostType = HostType,
                DeviceIdentification = DeviceIdentification,
                DeviceState = DeviceState?.ToModel(),
                ProductList = ProductList ?? new List<ProductListItem>(),
                Services = Services
            };
        }
    }

    /// <summary>
    /// The state as the cloud sends it: the status as a number (255 = the appliance is not
    /// reachable) and the other values as in <see cref="DeviceState"/>. The values that the
    /// specification's cloud resources name ("State/ProgramID", ...) are typed properties.
    /// </summary>
    public class DeviceStateDto
    {
        public int Status { get; set; }

        public long ProgramId { get; set; }

        public TimeSpan RemainingTime { get; set; }

        public uint? Light { get; set; }

        public uint? VentilationStep { get; set; }

        public int[] TargetTemperature { get; set; }

        public int[] Temperature { get; set; }

        public int[] PlateStep { get; set; }

        public MobileControl? MobileControl { get; set; }

        public RemoteControl? RemoteControl { get; set; }

        public bool SignalInfo { get; set; }

        /// <summary>
        /// Newtonsoft.Json puts each JSON member that matches no property of this class here. The
        /// initializer lets ToModel enumerate it even when the JSON had no extra members.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> Values { get; set; } = new Dictionary<string, JToken>();

        public DeviceState ToModel()
        {
            // The extra members are rebuilt into a JSON object and deserialized, so those whose
            // names match DeviceState properties set them. With no extra members, this yields a
            // DeviceState with default values.
            var state = new JObject(Values.Select(v => new JProperty(v.Key, v.Value)));
            var model = state.ToObject<DeviceState>();
            // The typed values are written after ToObject, so they win over any extra member of
            // the same name. The cast does not check for a named member, so 255 stays 255.
            model.Status = (StatusEnum)Status;
            model.ProgramId = ProgramId;
            model.RemainingTime = RemainingTime;
            model.Light = Light;
            model.VentilationStep = VentilationStep;
            model.TargetTemperature = TargetTemperature;
            model.Temperature = Temperature;
            model.PlateStep = PlateStep;
            // A missing value becomes the type's default value instead of null.
            model.MobileControl = MobileControl ?? default(MobileControl);
            model.RemoteControl = RemoteControl ?? default(RemoteControl);
            model.SignalInfo = SignalInfo;
            return model;
        }
    }

    /// <summary>
    /// A host as the cloud sends it, with the devices behind it.
    /// </summary>
    public class HostDto
    {
        public string Hostname { get; set; }

        public string IPAddress { get; set; }

        public string GroupID { get; set; }

        public string Path { get; set; }

        public int SecurityLevel { get; set; }

        public int Type { get; set; }

        public List<DeviceDto> Devices { get; set; }

        public Host ToModel()
        {
            return new Host
            {
                Hostname = Hostname,
                IPAddress = string.IsNullOrEmpty(IPAddress) ? null : new Model.IPAddress(IPAddress),
                GroupID = GroupID,
                Path = Path,
                SecurityLevel = SecurityLevel,
                Type = Type,
                Devices = Devices?.Select(d => d.ToModel()).ToList() ?? new List<Device>()
            };
        }
    }
}
