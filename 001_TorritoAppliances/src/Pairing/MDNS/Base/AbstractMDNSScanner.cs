/*
 * Base for platform scanners: subclasses start and stop the scan and report results through the
 * raiser methods, which forward them to subscribers.
 */
using System;
using Torrito.Appliances.Pairing.MDNS.Model;

namespace Torrito.Appliances.Pairing.MDNS.Base
{
    public abstract class AbstractMDNSScanner : IMDNSScanner
    {
        public event EventHandler<MDNSRecordTorrito> MDNSRecordFound;
        public event EventHandler<string> MDNSRecordLost;
        public event EventHandler ScanningTimedOut;

        public abstract void StartScan(string address, TimeSpan? timeout = null);

        public abstract void StopScan();

        protected void OnMDNSRecordFound(MDNSRecordTorrito record)
        {
            MDNSRecordFound?.Invoke(this, record);
        }

        protected void OnMDNSRecordLost(string address)
        {
            MDNSRecordLost?.Invoke(this, address);
        }

        /// <summary>
        /// Public, unlike the other raisers, so the timeout can also be raised from outside a
        /// subclass.
        /// </summary>
        public void OnScanningTimeOut()
        {
            ScanningTimedOut?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Strips a trailing "local." with an ordinal match and keeps the dot before it, so
        /// "oven.local." becomes "oven."; other addresses are returned unchanged.
        /// </summary>
        public static string RemoveLocalDomain(string address)
        {
            if(!address.EndsWith("local.", StringComparison.Ordinal))
            {
                return address;
            }
            return address.Substring(0, address.Length - "local.".Length);
        }
    }
}
