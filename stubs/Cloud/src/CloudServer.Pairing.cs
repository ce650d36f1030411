// Stand-in for the cloud's part in pairing: the TANs it gives a signed-in user (GET TAN), and an
// appliance that comes online with one of them (POST Pairing/Connect, from the appliance stand-in,
// stubs/Appliance): the TAN is used up and the appliance's host and device join the cloud's data,
// so the user's host and device lists show it, the host with its firmware state as the others. An unknown TAN is refused. Not the real service.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Cloud
{
    public partial class CloudServer
    {
        readonly Dictionary<string, string> _tans = new Dictionary<string, string>(); // TAN -> e-mail

        string IssueTan(string email)
        {
            var tan = new Random().Next(0, 1000000).ToString("D6");
            _tans[tan] = email;
            return tan;
        }

        (int, object) ConnectAppliance(string body)
        {
            var link = JObject.Parse(body);
            var tan = (string)link["Tan"] ?? string.Empty;
            if (!_tans.Remove(tan)) return (403, new { message = "Unknown TAN." });
            var host = (string)link["Hostname"];
            var fabricationNumber = (string)link["FabricationNumber"];
            Hosts[host] = new JObject
            {
                ["Type"] = 3,
                ["GroupID"] = link["GroupID"],
                ["Path"] = "/",
                ["SecurityLevel"] = 1,
                ["RemoteAccess"] = new JObject { ["CloudStatus"] = 1 },
                // Up to date, as the pairing's update exchange left it.
                ["Firmware"] = new JObject { ["NewerAvailable"] = false, ["CurrentVersion"] = "2.0.0", ["AvailableVersion"] = "2.0.0", ["Type"] = link["TechnologyType"], ["UpdateInProgress"] = false },
            };
            Devices[fabricationNumber] = new JObject
            {
                ["FabricationNumber"] = fabricationNumber,
                ["Hostname"] = host,
                ["HostType"] = 3,
                ["DeviceIdentification"] = new JObject
                {
                    ["DeviceName"] = link["DeviceName"],
                    ["DeviceType"] = link["DeviceType"],
                    ["ProtocolVersion"] = 2,
                    ["DeviceIdentificationLabel"] = new JObject { ["TechnologyType"] = link["TechnologyType"], ["FabricationNumber"] = fabricationNumber },
                },
                ["DeviceState"] = new JObject { ["Status"] = 1 },
            };
            return (204, null);
        }
    }
}
