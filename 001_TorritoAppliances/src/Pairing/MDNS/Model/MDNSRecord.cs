using System;

namespace Torrito.Appliances.Pairing.MDNS.Model
{
    /// <summary>
    /// Base mDNS record, identified by its host name.
    /// </summary>
    public class MDNSRecord
    {
        /// <summary>
        /// The ID for the record. The value is the host name.
        /// </summary>
        public string ID => HostName;

        /// <summary>
        /// Host Name
        /// </summary>
        public string HostName { get; private set; }

        /// <summary>
        /// Port
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// IP Address
        /// </summary>
        public string IPAddress { get; private set; }

        public MDNSRecord(string hostName, int port, string ipAddress)
        {
            HostName = hostName;
            Port = port;
            IPAddress = ipAddress;
        }

        /// <summary>
        /// Only a record with an exactly equal host name (case-sensitive) may be merged. Any other
        /// throws, so one host's data never overwrites another's.
        /// </summary>
        internal void UpdateWith(MDNSRecord otherRecord)
        {
            if(!HostName.Equals(otherRecord.HostName))
            {
                throw new InvalidOperationException($"Can not update record {HostName} with record {otherRecord.HostName} because id is different");
            }

            HostName = otherRecord.HostName;
            IPAddress = otherRecord.IPAddress;
            Port = otherRecord.Port;
        }
    }
}
