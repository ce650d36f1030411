/*
 * Second stage of the scan: turns each resolved service into a DnssdServiceResult and skips
 * services already seen with the same TXT records. For new ones it starts A and AAAA queries for
 * the host through a new QueryListener, and that listener's first record is raised as
 * MDNSRecordFound. Known results are kept as weak references in the list shared with
 * BrowseListener.
 */
namespace Torrito.Application.Droid.Base.Services.MDNS.DNSSD
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Com.Github.Druk.Dnssd;
    using Java.Net;
    using Torrito.Appliances.Pairing.MDNS.Model;
    using Torrito.Core.Extensions;
    using Torrito.Logging;

    internal class ResolveListener : Java.Lang.Object, IResolveListener
    {
        private DNSSD _dnssdImpl;
        private List<WeakReference> _serviceResults;
        public event EventHandler<MDNSRecordTorrito> MDNSRecordFound;

        /// <summary>
        /// DNS record type and class codes: 28 is AAAA, 1 is A, and class 1 is Internet.
        /// </summary>
        private const int TypeIP6 = 28;
        private const int TypeHostAddress = 1;
        private const int ClassInternet = 1;

        public ResolveListener()
        {
        }

        public ResolveListener(DNSSD dnssdImpl, List<WeakReference> serviceResults)
        {
            _dnssdImpl = dnssdImpl;
            _serviceResults = serviceResults;
        }

        public void OperationFailed(IDNSSDService dnssdService, int errorCode)
        {
            LogService.Instance.Error(this.GetType().Name, "Dnssd operation failed with error code:" + errorCode);
        }

        public void ServiceResolved(IDNSSDService dnssdService, int flags, int ifIndex, string fullName, string hostName, int port, IDictionary<string, string> txtRecord)
        {
            var serviceResult = new DnssdServiceResult { HostName = hostName, Name = fullName, Port = port, TXTRecords = txtRecord };

            if (!IsNewService(serviceResult))
            {
                return;
            }

            // Keeps one entry per host name: a live entry for the host is replaced, otherwise a
            // new one is appended. An entry whose result has been collected has a null target and
            // never matches.
            var service = _serviceResults.Find(s => (s.Target as DnssdServiceResult)?.HostName == serviceResult.HostName);

            if (service != null)
            {
                _serviceResults[_serviceResults.IndexOf(service)] = new WeakReference(serviceResult);
            }
            else
            {
                _serviceResults.Add(new WeakReference(serviceResult));
            }

            var queryListener = new QueryListener(serviceResult);
            queryListener.MDNSRecordFound += QueryListener_MDNSRecordFound;

            try
            {
                // The IPv4 and IPv6 lookups go to the same listener. Failures are logged and the
                // method returns normally.
                _dnssdImpl?.QueryRecord(flags, ifIndex, hostName, TypeHostAddress, ClassInternet, queryListener);
                _dnssdImpl?.QueryRecord(flags, ifIndex, hostName, TypeIP6, ClassInternet, queryListener);
            }
            catch (Exception exc)
            {
                LogService.Instance.Error(this.GetType().Name, "Dnssd query service failed with error code:" + exc.Message);
            }
        }

        public void QueryListener_MDNSRecordFound(object sender, MDNSRecordTorrito hostInfo)
        {
            // The handler is removed after it forwards a record, so one resolution yields at most
            // one MDNSRecordFound even when both queries answer.
            MDNSRecordFound?.Invoke(this, hostInfo);
            (sender as QueryListener).MDNSRecordFound -= QueryListener_MDNSRecordFound;
        }

        private bool IsNewService(DnssdServiceResult newServiceResult)
        {
            if (_serviceResults.Any())
            {
                for (var i = 0; i < _serviceResults.Count; i++)
                {
                    var serviceResult = _serviceResults[i].Target as DnssdServiceResult;
                    // Example: host "a.local" is stored with TXT {id:1}. Resolving it again with
                    // {id:1} returns false and is skipped; with {id:2} it returns true and the
                    // stored entry is replaced.
                    if (serviceResult?.HostName == newServiceResult.HostName)
                    {
                        var lastResultTXT = newServiceResult.TXTRecords.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                        var replaceResultTXT = serviceResult.TXTRecords.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                        if (replaceResultTXT.IsEqual(lastResultTXT))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
    }
}
