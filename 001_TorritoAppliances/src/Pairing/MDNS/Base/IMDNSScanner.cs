/*
 * Contract for an mDNS scanner started on an address with an optional timeout, which reports found
 * records, lost record strings and timeouts through events.
 */
using System;
using Torrito.Appliances.Pairing.MDNS.Model;

namespace Torrito.Appliances.Pairing.MDNS.Base
{
    public interface IMDNSScanner
    {
        void StartScan(string address, TimeSpan? timeout);

        void StopScan();
        
        event EventHandler<MDNSRecordTorrito> MDNSRecordFound;

        event EventHandler<String> MDNSRecordLost;

        event EventHandler ScanningTimedOut;
    }
}
