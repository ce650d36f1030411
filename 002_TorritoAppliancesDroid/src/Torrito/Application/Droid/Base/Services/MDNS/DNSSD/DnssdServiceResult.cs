/*
 * Carries one resolved service between the listeners. ResolveListener fills in the host name,
 * name, port and TXT records, and QueryListener later sets IPAddress on the same instance.
 */
namespace Torrito.Application.Droid.Base.Services.MDNS.DNSSD
{
    using System.Collections.Generic;
    using Java.Net;

    public class DnssdServiceResult
    {
        public string HostName { get; internal set; }
        public string Name { get; internal set; }
        public int Port { get; internal set; }
        public IDictionary<string, string> TXTRecords { get; internal set; }
        public InetAddress IPAddress { get; internal set; }
    }
}
