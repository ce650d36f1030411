/*
 * Adapts a DnssdServiceResult to AbstractMDNSRecordParser by supplying the host name, IP address,
 * model name, port and TXT values from it. QueryListener calls TryToParseMDNSRecord on the parser
 * after it has set the IP address, which IPAddress() reads.
 */
using Torrito.Appliances.Pairing.MDNS.Base;

namespace Torrito.Application.Droid.Base.Services.MDNS.DNSSD
{
    using System.Collections.Generic;
    using Torrito.Appliances;
    using Torrito.Logging;

    public class DnssdMDNSRecordParser : AbstractMDNSRecordParser
    {
        private DnssdServiceResult _dnssdServiceResult;

        private IDictionary<string, string> _txtRecord;

        public DnssdMDNSRecordParser(DnssdServiceResult dnssdServiceResult)
        {
            _dnssdServiceResult = dnssdServiceResult;
            _txtRecord = _dnssdServiceResult.TXTRecords;
        }

        protected override string HostName()
        {
            return _dnssdServiceResult.HostName;
        }

        protected override string IPAddress()
        {
            return _dnssdServiceResult.IPAddress.HostAddress;
        }

        protected override string ApplianceModelName()
        {
            // Removes "Torrito", then "." plus the pairing host, then the DNS escaped-space
            // sequence. For example, "Torrito\032Dryer." followed by the pairing host becomes
            // "Dryer". Matching is case-sensitive.
            return _dnssdServiceResult.Name.Replace("Torrito", string.Empty).Replace("." + AppliancesModule.PairingMDNSHost, string.Empty).Replace(@"\032", string.Empty);
        }

        protected override int? Port()
        {
            return _dnssdServiceResult.Port;
        }

        protected override string GetStringFromTxtRecord(string key)
        {
            string result = null;
            try
            {
                // A missing key yields null. An exception, such as one from a null record set, is
                // logged and also yields null.
                if (_txtRecord.TryGetValue(key, out string value))
                {
                    result = value;
                }
            }
            catch (System.Exception ex)
            {
                LogService.Instance.Error(this.GetType().FullName, "GetStringFromTxtRecord failed with error " + ex.Message);
            }

            return result;
        }
    }
}
