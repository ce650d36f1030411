/*
 * Runs one mDNS search for a pairing host and turns the scanner's event callbacks into a single
 * awaitable result. FindMDNSRecord subscribes to the scanner's record-found and timed-out events,
 * starts the scan and awaits a TaskCompletionSource. Whichever handler ends the search
 * unsubscribes both handlers, stops the scan, sets the result and clears the pending state. A
 * record is accepted only if no host name was given or its HostName equals the given one.
 */
using Torrito.Appliances.Pairing.MDNS.Base;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Application.Base;
using Torrito.Core.ObjectModel;
using Torrito.Logging;
using System;
using System.Threading.Tasks;

namespace Torrito.Appliances.Services.Pairing
{
    /// <summary>
    /// I wrap the service that scans for appliances and returns an async result containing the mdns record.
    /// Note: I'm not reusable!
    /// </summary>
    [PotentiallyReusable]
    public class PairingMdnsScannerWrapper : IPairingMdnsScannerWrapper
    {
        #region Nested types
        public enum Result
        {
            Success,
            Timeout,
        }
        #endregion Nested types

        #region Life cycle
        /// <summary>
        /// The scanner is read from the AppliancesModule entry of the module registry, so that
        /// module must be registered before an instance is constructed.
        /// </summary>
        public PairingMdnsScannerWrapper()
        {
            _mdnsScannerService = ModuleRegistry.Instance.GetEntry<AppliancesModule>().MDNSScanner;
        }
        #endregion Life cycle

        #region Public methods
        public async Task<(Result result, MDNSRecordTorrito mdnsRecord)> FindMDNSRecord(string hostName = null, TimeSpan? timeout = null)
        {
            // A non-null completion source means a search is still pending, so a second call
            // during that time throws instead of starting another scan.
            if (_taskCompletionSource is not null)
            {
                throw new InvalidOperationException();
            }

            _taskCompletionSource = new TaskCompletionSource<(Result, MDNSRecordTorrito)>();
            _hostName = hostName;
            // The handlers are attached before StartScan so that an event raised as soon as the
            // scan starts still reaches them.
            _mdnsScannerService.MDNSRecordFound += _mdnsScannerService_recordFound;
            _mdnsScannerService.ScanningTimedOut += _mdnsScannerService_timeOut;
            _mdnsScannerService.StartScan(AppliancesModule.PairingMDNSHost, timeout);
            return await _taskCompletionSource.Task;
        }
        #endregion Public methods

        #region Private methods
        private void _mdnsScannerService_recordFound(object sender, MDNSRecordTorrito mdnsRecord)
        {
            // With hostName null or empty, every record matches; with hostName "a", a record for
            // host "b" is ignored and the scan keeps running.
            if (!string.IsNullOrEmpty(_hostName) && _hostName != mdnsRecord.HostName)
            {
                return;
            }
            if (_taskCompletionSource is null)
            {
                return;
            }
            UnregisterHandlers();
            _mdnsScannerService.StopScan();
            _taskCompletionSource.SetResult((Result.Success, mdnsRecord));
            // Clearing the source and the host name lets a later FindMDNSRecord call get past the
            // pending-search guard.
            _taskCompletionSource = null;
            _hostName = null;
        }

        private void _mdnsScannerService_timeOut(object sender, EventArgs e)
        {
            UnregisterHandlers();
            _mdnsScannerService.StopScan();
            // SetResult throws on an already completed task, so the timeout result is only set if
            // the search has not finished yet.
            if (!_taskCompletionSource.Task.IsCompleted)
            {
                _taskCompletionSource.SetResult((Result.Timeout, null));
            }
            _taskCompletionSource = null;
            _hostName = null;
        }

        private void UnregisterHandlers()
        {
            _mdnsScannerService.MDNSRecordFound -= _mdnsScannerService_recordFound;
            _mdnsScannerService.ScanningTimedOut -= _mdnsScannerService_timeOut;
        }

        #endregion Private methods

        #region Private properties
        private readonly IMDNSScannerService _mdnsScannerService;
        TaskCompletionSource<(Result, MDNSRecordTorrito)> _taskCompletionSource;
        private string _hostName;
        #endregion Private properties
    }
}
