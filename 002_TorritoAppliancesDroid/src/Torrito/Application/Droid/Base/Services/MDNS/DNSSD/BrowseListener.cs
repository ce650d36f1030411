/*
 * First stage of the DNS-SD scan: receives browse callbacks and asks the DNSSD implementation to
 * resolve each found service, with all results going to one ResolveListener. The list of weak
 * references is created here and shared with that ResolveListener, which uses it to skip repeated
 * resolutions. ReleaseWeakReferences empties it when a scan stops.
 */
using System;
using System.Collections.Generic;
using Com.Github.Druk.Dnssd;
using Torrito.Logging;

namespace Torrito.Application.Droid.Base.Services.MDNS.DNSSD
{
    internal class BrowseListener : Java.Lang.Object, IBrowseListener
    {
        private Com.Github.Druk.Dnssd.DNSSD _dnssdImpl;
        private List<WeakReference> _serviceResults;
        public ResolveListener ResolveListener;

        /// <summary>
        /// Leaves the DNSSD implementation, the list and the ResolveListener null; ServiceFound
        /// then does nothing because of the null-conditional call.
        /// </summary>
        public BrowseListener()
        {
            
        }

        public BrowseListener(Com.Github.Druk.Dnssd.DNSSD dnssdImpl)
        {
            _dnssdImpl = dnssdImpl;
            _serviceResults = new List<WeakReference>();
            ResolveListener = new ResolveListener(_dnssdImpl,_serviceResults);
        }

        public void OperationFailed(IDNSSDService dnssdService, int errorCode)
        {
            LogService.Instance.Error(this.GetType().Name, "Dnssd operation failed with error code:" + errorCode);
        }

        public void ServiceFound(IDNSSDService dnssdService, int flags, int ifIndex, string serviceName, string regType, string domain)
        {
            try
            {
                // Resolve errors are logged and swallowed so the exception does not leave this
                // callback.
                _dnssdImpl?.Resolve(flags, ifIndex, serviceName, regType, domain, ResolveListener);
            }
            catch (Exception exc)
            {
                LogService.Instance.Error(this.GetType().Name, "Dnssd resolve service failed with error code:" + exc.Message);
            }

        }

        public void ServiceLost(IDNSSDService dnssdService, int flags, int ifIndex, string serviceName, string regType, string domain)
        {
        }

        public void ReleaseWeakReferences()
        {
            // After the list is cleared, ResolveListener treats every host as new.
            GC.Collect();
            _serviceResults.Clear();
        }
    }
}
