/*
 * Awaitable single lookup of an mDNS record, optionally by host name and timeout, returning a
 * result code together with the record.
 */
using System;
using System.Threading.Tasks;
using Torrito.Appliances.Pairing.MDNS.Model;

namespace Torrito.Appliances.Services.Pairing
{
    public interface IPairingMdnsScannerWrapper
    {
        Task<(PairingMdnsScannerWrapper.Result result, MDNSRecordTorrito mdnsRecord)> FindMDNSRecord(string hostName = null, TimeSpan? timeout = null);
    }
}
