using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Pairing.MDNS.Base
{
    /// <summary>
    /// Unlike IMDNSScanner, this service also reports changes to records already cached.
    /// </summary>
    public interface IMDNSScannerService
    {
        /// <summary>
        /// All previously stored records. 
        /// Records are updated once new information is available
        /// </summary>
        ObservableCollection<MDNSRecordTorrito> CachedRecords { get; }

        /// <summary>
        /// Return a cached record for a given host name if availble
        /// </summary>
        /// <param name="hostName">The host name of the desired record</param>
        /// <returns>Cached record, return null if not available</returns>
        MDNSRecordTorrito GetCachedRecord(string hostName);

        /// <summary>
        /// Clear all previously found records and does not send any events when corresponding records are lost 
        /// </summary>
        void ClearCache();

        /// <summary>
        /// Starts scanner to search for any appliances
        /// </summary>
        /// <param name="address"></param>
        /// <param name="timeout"></param>
        void StartScan(string address, TimeSpan? timeout);

        /// <summary>
        /// Start scan with filter to find unpaired appliances
        /// </summary>
        /// <param name="address"> address to identify a network interface</param>
        /// <param name="deviceTypeFilter">appliance type filter</param>
        /// <param name="deviceSubTypeFilter">appliance sbutype filter</param>
        /// <param name="modelTypeNameFilter">appliance modelTypeName filter</param>
        /// <param name="timeout"></param>
        void StartScanForUnpairedAppliance(string address,HashSet<DeviceTypeEnum> deviceTypeFilter, DeviceSubTypeEnum deviceSubTypeFilter, string modelTypeNameFilter, TimeSpan timeout);

        /// <summary>
        /// Start scan to find appliance and/or cloud broker
        /// </summary>
        /// <param name="address">IP</param>
        /// <param name="hostTypeFilter">host filter</param>
        /// <param name="timeout">time out</param>
        void StartScanForUnpairedHosts(string address, HostType hostTypeFilter, TimeSpan timeout);

        /// <summary>
        /// Stops a MDNS Scanner
        /// </summary>
        void StopScan();

        event EventHandler<MDNSRecordTorrito> MDNSRecordFound;

        event EventHandler<MDNSRecordTorrito> MDNSRecordModified;

        event EventHandler<String> MDNSRecordLost;

        event EventHandler ScanningTimedOut;

    }
}
