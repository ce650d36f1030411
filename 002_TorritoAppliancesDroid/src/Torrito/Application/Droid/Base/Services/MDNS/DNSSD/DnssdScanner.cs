/*
 * Runs an mDNS scan through a DNSSD library instance. StartScan browses for a service type, and
 * the BrowseListener, ResolveListener and QueryListener chain turns the answers into
 * MDNSRecordTorrito records, each passed to the base class's OnMDNSRecordFound. An optional timer
 * stops the scan and reports a timeout. StopScan releases the listener and its result list, the
 * timer and the DNSSD registration.
 */
namespace Torrito.Application.Droid.Base.Services.MDNS.DNSSD
{
    using System;
    using Torrito.Core.Model.Util;
    using Android.App;
    using Android.OS;
    using Com.Github.Druk.Dnssd;
    using Torrito.Appliances.Pairing.MDNS.Base;
    using Torrito.Appliances.Pairing.MDNS.Model;
    using Torrito.Application.Base.Threading;

    public class DnssdScanner : AbstractMDNSScanner
    {
        private BrowseListener _listener;

        private PclTimer _timer;

        private DNSSD _dNSSDImpl;

        public DnssdScanner()
        {
            _dNSSDImpl = GetDNSSDImplementation();
        }

        public override void StartScan(string address, TimeSpan? timeout = null)
        {
            // A new listener for each scan starts with an empty result list, so hosts found in an
            // earlier scan are reported again.
            _listener = new BrowseListener(_dNSSDImpl);

            _listener.ResolveListener.MDNSRecordFound -= _listener_MDNSRecordFound;
            _listener.ResolveListener.MDNSRecordFound += _listener_MDNSRecordFound;
            
            if (timeout != null)
            {
                _timer = new PclTimer(ScanningTimeOutCompletionHandler, timeout.Value);
                _timer.Schedule();
            }

            _dNSSDImpl.Browse(RemoveLocalDomain(address), _listener);
        }

        public override void StopScan()
        {
            if (_listener != null)
            {
                _listener.ResolveListener.MDNSRecordFound -= _listener_MDNSRecordFound;
                _listener.ReleaseWeakReferences();
                _listener = null;
            }

            // A stopped scan's timeout must not end a later scan.
            _timer?.Dispose();

            _dNSSDImpl?.OnServiceStopped();
            _dNSSDImpl?.UnregisterFromRuntime();
        }

        private void ScanningTimeOutCompletionHandler()
        {
            StopScan();
            OnScanningTimeOut();
        }

        private void _listener_MDNSRecordFound(object sender, MDNSRecordTorrito hostInfo)
        {
            OnMDNSRecordFound(hostInfo);
        }

        private DNSSD GetDNSSDImplementation()
        {
            // Picks DNSSDEmbedded only when the release string contains "4.4.2" and the
            // lower-cased manufacturer contains "samsung" ("SAMSUNG" matches). Every other device
            // gets DNSSDBindable bound to the application context.
            if (Build.VERSION.Release.Contains("4.4.2")
                && Build.Manufacturer.ToLower().Contains("samsung"))
            {
                return new DNSSDEmbedded();
            }

            return new DNSSDBindable(global::Android.App.Application.Context);
        }
    }
}
