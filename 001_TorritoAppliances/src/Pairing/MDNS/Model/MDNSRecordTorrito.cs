using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Pairing.MDNS.Model
{
    /// <summary>
    /// mDNS record with the Torrito fields read from the TXT record, plus when it was last seen.
    /// </summary>
    public class MDNSRecordTorrito : MDNSRecord
    {
        /// <summary>
        /// ServiceName (instance) for the DNS-SD service.
        /// </summary>
        public string ApplianceModelName { get; private set; }

        /// <summary>
        /// Appliance Type
        /// </summary>
        public DeviceTypeEnum DeviceType { get; private set; }

        /// <summary>
        /// Sub Type
        /// </summary>
        public DeviceSubTypeEnum DeviceSubType { get; private set; }

        /// <summary>
        /// Group ID, unique ID for Application Fingerprint
        /// </summary>
        public string GroupID { get; private set; }

        /// <summary>
        /// HTTP path
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Host type, Appliance or Gateway
        /// </summary>
        public HostType HostType { get; private set; }

        /// <summary>
        /// Appliance to Cloud connection state
        /// </summary>
        public ApplianceToCloudConnectionState ApplianceToCloudConnectionState { get; private set; }

        /// <summary>
        /// Indicates whether this gateway needs "Software Upgrade"
        /// </summary>
        public bool NeedsSoftwareUpdate { get; private set; }

        /// <summary>
        /// Date where this object was last observed
        /// </summary>
        public System.DateTime LastObserved { get; set; }

        public MDNSRecordTorrito(string hostName, string modelName, DeviceTypeEnum deviceType, DeviceSubTypeEnum deviceSubType, string groupId, string iPv4Address, int port, string path, HostType type, ApplianceToCloudConnectionState connectionState, bool needsUpdate) : base(hostName, port, iPv4Address)
        {
            ApplianceModelName = modelName;
            DeviceType = deviceType;
            DeviceSubType = deviceSubType;
            GroupID = groupId;
            Path = path;
            HostType = type;
            ApplianceToCloudConnectionState = connectionState;
            NeedsSoftwareUpdate = needsUpdate;
        }

        /// <summary>
        /// Copies every field from the other record. The copied LastObserved is then replaced with
        /// the current time, so the value that counts is the moment of this update.
        /// </summary>
        internal void UpdateWith(MDNSRecordTorrito otherRecord)
        {
            base.UpdateWith(otherRecord);

            ApplianceModelName = otherRecord.ApplianceModelName;
            DeviceType = otherRecord.DeviceType;
            DeviceSubType = otherRecord.DeviceSubType;
            GroupID = otherRecord.GroupID;
            Path = otherRecord.Path;
            HostType = otherRecord.HostType;
            LastObserved = otherRecord.LastObserved;
            ApplianceToCloudConnectionState = otherRecord.ApplianceToCloudConnectionState;
            NeedsSoftwareUpdate = otherRecord.NeedsSoftwareUpdate;

            LastObserved = System.DateTime.Now;
        }

        public override string ToString()
        {
            // Multi-line dump for logs. Most lines end with a newline followed by a space, so the
            // indent of the listed fields is not uniform.
            return "_________________________________________________________________" + "\n"
                + GetType().Name + " OBJECT:" + "\n"
                + "    HostName:            " + HostName + "\n "
                + $"    LastObserved:        {LastObserved}" + "\n "
                + "    ModelName:           " + ApplianceModelName + "\n "
                + $"    DeviceType:          {DeviceType}" + "\n "
                + $"    DeviceSubType:       {DeviceSubType}" + "\n "
                + "    GroupID:             " + GroupID + "\n "
                + "    IPv4Address:         " + IPAddress + "\n "
                + $"    Port:                {Port}" + "\n "
                + "    Path:                " + Path + "\n "
                + $"    Type:                {HostType}" + "\n "
                + $"    Con:                 {ApplianceToCloudConnectionState}" + "\n"
                + $"    NeedsSoftwareUpdate: {NeedsSoftwareUpdate}" + "\n"
                + "_________________________________________________________________" + "\n";
        }
    }
}
