/*
 * Wraps one IMDNSScanner and keeps a filtered cache of the Torrito records it reports. A start
 * call stores the filters, clears the cache and subscribes to the scanner. A found record is added
 * only if it passes every active filter, while a host already in the cache is updated and reported
 * as modified. Lost hosts are removed, and a scanner timeout stops the scan and is forwarded.
 * Cache access in this class locks CachedRecords.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Torrito.Appliances.Pairing.MDNS.Base;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Pairing.MDNS
{
    public sealed class MDNSScannerService : IMDNSScannerService
    {
        private readonly IMDNSScanner _mdnsScanner;
        private bool _isScanning;
        /// <summary>
        /// Each filter field is null when that filter is off, and it holds the value for the scan
        /// currently running.
        /// </summary>
        private HashSet<DeviceTypeEnum> _applianceTypeFilter;
        private DeviceSubTypeEnum? _applianceSubTypeFilter;
        private HostType? _hostTypeFilter;
        private bool? _unpairedFilter;
        private string _modelNameFilter;

        public ObservableCollection<MDNSRecordTorrito> CachedRecords { get; }

        public event EventHandler<MDNSRecordTorrito> MDNSRecordFound;

        public event EventHandler<MDNSRecordTorrito> MDNSRecordModified;

        public event EventHandler<string> MDNSRecordLost;

        public event EventHandler ScanningTimedOut;

        public MDNSScannerService(IMDNSScanner mdnsScanner)
        {
            _mdnsScanner = mdnsScanner ?? throw new ArgumentNullException(nameof(mdnsScanner));
            CachedRecords = new ObservableCollection<MDNSRecordTorrito>();
        }

        public void StartScan(string address, TimeSpan? timeout)
        {
            // With the unpaired filter false and no other filters, every found record is cached.
            StartScan(address, false, null, null, null, null, timeout);
        }

        public void StartScanForUnpairedAppliance(string address, HashSet<DeviceTypeEnum> deviceTypeFilter, DeviceSubTypeEnum deviceSubTypeFilter, string modelTypeNameFilter, TimeSpan timeout)
        {
            // Limits the scan to unpaired Appliance hosts whose type is in the set, whose subtype
            // matches and whose model name contains the given text.
            StartScan(address, true, deviceTypeFilter, deviceSubTypeFilter, modelTypeNameFilter, HostType.Appliance, timeout);
        }

        public void StartScanForUnpairedHosts(string address, HostType hostType, TimeSpan timeout)
        {
            StartScan(address, true, null, null, null, hostType, timeout);
        }

        private void StartScan(string address, bool? unpairedFilter = null, HashSet<DeviceTypeEnum> applianceTypeFilter = null, DeviceSubTypeEnum? applianceSubTypeFilter = null, string modelNameFilter = null, HostType? hostTypeFilter = null, TimeSpan? timeout = null)
        {
            // A second start while scanning is ignored, together with its new filters, until
            // StopScan clears the flag.
            if (_isScanning)
            {
                return;
            }

            _isScanning = true;
            _applianceTypeFilter = applianceTypeFilter;
            _applianceSubTypeFilter = applianceSubTypeFilter;
            _unpairedFilter = unpairedFilter;
            _hostTypeFilter = hostTypeFilter;
            _modelNameFilter = modelNameFilter;

            ClearCache();
            RegisterScannerCallbacks();
            _mdnsScanner.StartScan(address, timeout);
        }

        public void StopScan()
        {
            // Unsubscribing first keeps scanner events that arrive after the stop from reaching
            // the cache.
            UnregisterScannerCallbacks();
            _mdnsScanner.StopScan();
            _isScanning = false;
        }

        private void RegisterScannerCallbacks()
        {
            _mdnsScanner.ScanningTimedOut += _mDNSScanner_ScanningTimeOut;
            _mdnsScanner.MDNSRecordFound += _mDNSScanner_MDNSRecordFound;
            _mdnsScanner.MDNSRecordLost += _mDNSScanner_MDNSRecordLost;
        }

        private void UnregisterScannerCallbacks()
        {
            _mdnsScanner.ScanningTimedOut -= _mDNSScanner_ScanningTimeOut;
            _mdnsScanner.MDNSRecordFound -= _mDNSScanner_MDNSRecordFound;
            _mdnsScanner.MDNSRecordLost -= _mDNSScanner_MDNSRecordLost;
        }

        public void ClearCache()
        {
            lock(CachedRecords)
            {
                CachedRecords.Clear();
            }
        }

        #region Scanner Callbacks

        private void _mDNSScanner_MDNSRecordFound(object sender, MDNSRecordTorrito record)
        {
            lock(CachedRecords)
            {
                // Hosts are matched by name, ignoring case; a host already cached is updated
                // without running the filters again.
                var recordInCache = GetCachedRecord(record.HostName);

                if(recordInCache == null)
                {
                    AddHostToCache(record);
                }
                else
                {
                    UpdateHostInCache(ref recordInCache, record);
                }
            }
        }

        private void _mDNSScanner_MDNSRecordLost(object sender, string serviceName)
        {
            RemoveHost(serviceName);
        }

        #endregion

        public MDNSRecordTorrito GetCachedRecord(string hostName)
        {
            lock(CachedRecords)
            {
                return CachedRecords.FirstOrDefault(record => record.HostName.Equals(hostName, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// Copies every field of the new record into the cached instance, so the object in
        /// CachedRecords stays the same. Modified is then raised with the incoming record rather
        /// than the cached one.
        /// </summary>
        private void UpdateHostInCache(ref MDNSRecordTorrito recordInCache, MDNSRecordTorrito record)
        {
            recordInCache.UpdateWith(record);
            MDNSRecordModified?.Invoke(this, record);
        }

        /// <summary>
        /// Applies the filters in order and returns at the first one that fails, so a rejected
        /// record is dropped with no event. With the unpaired filter true, only NotConnected or
        /// Undefined states pass; a false or null filter lets every state through.
        /// </summary>
        private void AddHostToCache(MDNSRecordTorrito mdnsRecord)
        {
            // Determine unpaired hosts
            if(_unpairedFilter != null &&
               (_unpairedFilter == true &&
                mdnsRecord.ApplianceToCloudConnectionState != ApplianceToCloudConnectionState.NotConnected &&
                ApplianceToCloudConnectionState.Undefined != mdnsRecord.ApplianceToCloudConnectionState))
            {
                return;
            }

            // Filter by appliance type
            if(_applianceTypeFilter != null && !_applianceTypeFilter.Contains(mdnsRecord.DeviceType))
            {
                return;
            }

            // Filter by appliance sub type
            if(_applianceSubTypeFilter != null && mdnsRecord.DeviceSubType != _applianceSubTypeFilter)
            {
                return;
            }

            // Filter by host type
            if(_hostTypeFilter != null && mdnsRecord.HostType != _hostTypeFilter)
            {
                return;
            }

            // Filter by model name
            if(_modelNameFilter != null && !mdnsRecord.ApplianceModelName.Contains(_modelNameFilter, System.StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Reached only when every active filter passes; the model name check is a
            // case-insensitive substring match, so "xgw" matches "XGW3000".
            AddMDNSRecordToCache(mdnsRecord);
        }

        private void RemoveHost(string hostName)
        {
            // The lookup, the removal and the event run inside the lock.
            lock(CachedRecords)
            {
                // Matches the host name exactly, with case; an unknown name changes nothing and
                // raises no event.
                var recordToRemove = CachedRecords.FirstOrDefault((cr) => cr.HostName == hostName);

                if(recordToRemove != null)
                {
                    CachedRecords.Remove(recordToRemove);
                    MDNSRecordLost?.Invoke(this, recordToRemove.HostName);
                }
            }
        }

        private void _mDNSScanner_ScanningTimeOut(object sender, EventArgs e)
        {
            // StopScan runs before the event is forwarded, so handlers may start a new scan; the
            // scanner's own sender is passed on.
            StopScan();
            ScanningTimedOut?.Invoke(sender, e);
        }

        private void AddMDNSRecordToCache(MDNSRecordTorrito mdnsRecord)
        {
            // Sets the timestamp on the instance being cached. Found is raised while the caller
            // still holds the cache lock.
            mdnsRecord.LastObserved = System.DateTime.Now;
            CachedRecords.Add(mdnsRecord);

            MDNSRecordFound?.Invoke(this, mdnsRecord);
        }
    }
}
