/*
 * Final stage of the DNS-SD chain: receives address answers for one resolved host and raises
 * MDNSRecordFound when the parser accepts the record.
 */
using System;
using Com.Github.Druk.Dnssd;
using Java.Net;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Logging;

namespace Torrito.Application.Droid.Base.Services.MDNS.DNSSD
{
    internal class QueryListener : Java.Lang.Object, IQueryListener
    {
        public DnssdServiceResult ServiceResult { get; private set; }

        public event EventHandler<MDNSRecordTorrito> MDNSRecordFound;

        public QueryListener(DnssdServiceResult serviceResult)
        {
            ServiceResult = serviceResult;
        }

        public void OperationFailed(IDNSSDService dnssdService, int errorCode)
        {
            LogService.Instance.Error(this.GetType().Name, "Dnssd QueryRecord failed with error code:" + errorCode);
        }

        public void QueryAnswered(IDNSSDService dnssdService, int flags, int ifIndex, string fullName, int rrType, int rrClass, InetAddress ipAddress, int ttl)
        {
            try
            {
                // The IPv4 and IPv6 queries share this listener and its ServiceResult, so each
                // answer overwrites the address before parsing.
                ServiceResult.IPAddress = ipAddress;
                var parser = new DnssdMDNSRecordParser(ServiceResult);

                // A record that fails to parse raises nothing. ResolveListener removes its handler
                // after the first success, so later answers are not passed on.
                if (parser.TryToParseMDNSRecord(out var recordTorrito))
                {
                    MDNSRecordFound?.Invoke(this, recordTorrito);
                }
            }
            catch (Exception exc)
            {
                LogService.Instance.Error(this.GetType().Name, "Dnssd QueryRecord failed with error code:" + exc.Message);
            }
        }
    }
}
