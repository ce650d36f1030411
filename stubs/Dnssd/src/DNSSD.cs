// Stand-in for the Java library android-dnssd (package com.github.druk.dnssd) that the binding of 004
// calls through the Android stand-in's JNI bridge: its DNSSD class (DNSSDBindable builds on it) with
// browse, resolve, queryRecord and onServiceStopped. There is no multicast here: the network is the
// responder that TORRITO_APPLIANCE_URL names (the appliance stand-in, stubs/Appliance), asked over
// HTTP for the services it announces on the Wi-Fi network the phone is connected to. Answers go to
// the listeners as the library gives them, on a worker thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Net.Wifi;
using Android.Runtime;
using Java.Interop;
using Newtonsoft.Json;

namespace Dnssd
{
    [Register("com/github/druk/dnssd/DNSSD")]
    public class DNSSD
    {
        const int TypeHostAddress = 1;
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        readonly Context _context;
        readonly List<CancellationTokenSource> _operations = new List<CancellationTokenSource>();

        public DNSSD() : this(null) { }

        /// <summary>DNSSDBindable(Context): the context gives the phone's Wi-Fi.</summary>
        public DNSSD(Context context)
        {
            _context = context ?? Android.App.Application.Context;
        }

        /// <summary>A service as the responder announces it.</summary>
        public class Service
        {
            public string Name;
            public string Host;
            public string Address;
            public int Port;
            public Dictionary<string, string> Txt;
        }

        public object Browse(string regType, object listener) => Browse(0, 0, regType, "local.", listener);

        /// <summary>Reports each service of the type once, when it is first seen, until stopped.</summary>
        public object Browse(int flags, int ifIndex, string regType, string domain, object listener)
        {
            var seen = new HashSet<string>();
            return Run(async (operation, token) =>
            {
                while (!token.IsCancellationRequested)
                {
                    foreach (var service in await Query(regType))
                        if (seen.Add(service.Name)) JavaVM.CallPeer(listener, "serviceFound", operation, flags, ifIndex, service.Name, regType, domain ?? "local.");
                    await Task.Delay(1000, token);
                }
            });
        }

        public object Resolve(int flags, int ifIndex, string serviceName, string regType, string domain, object listener)
        {
            return Run(async (operation, token) =>
            {
                var service = (await Query(regType)).FirstOrDefault(s => s.Name == serviceName);
                if (service != null)
                    JavaVM.CallPeer(listener, "serviceResolved", operation, flags, ifIndex, ConstructFullName(serviceName, regType, domain), service.Host, service.Port, service.Txt);
            });
        }

        /// <summary>Answers address records (A); the stand-in's hosts have no IPv6 address.</summary>
        public object QueryRecord(int flags, int ifIndex, string hostName, int rrtype, int rrclass, object listener)
        {
            return Run(async (operation, token) =>
            {
                var service = (await Query(null)).FirstOrDefault(s => s.Host == hostName);
                if (service != null && rrtype == TypeHostAddress)
                    JavaVM.CallPeer(listener, "queryAnswered", operation, flags, ifIndex, hostName, rrtype, rrclass, new Java.Net.InetAddress(service.Address), 120);
            });
        }

        /// <summary>The service name escaped as DNS-SD writes it (a space as \032), then type and domain.</summary>
        public string ConstructFullName(string serviceName, string regType, string domain)
        {
            return serviceName.Replace(" ", @"\032") + "." + regType.TrimEnd('.') + "." + (domain ?? "local.");
        }

        public void OnServiceStarting() { }

        /// <summary>Stops every browse, resolve and query still running.</summary>
        public void OnServiceStopped()
        {
            lock (_operations)
            {
                _operations.ForEach(o => o.Cancel());
                _operations.Clear();
            }
        }

        object Run(Func<object, CancellationToken, Task> work)
        {
            var operation = new CancellationTokenSource();
            lock (_operations) _operations.Add(operation);
            Task.Run(async () =>
            {
                try { await work(operation, operation.Token); }
                catch (OperationCanceledException) { }
            });
            return operation;
        }

        /// <summary>The services of the type (any type when null) that the responder announces on the phone's Wi-Fi.</summary>
        async Task<List<Service>> Query(string regType)
        {
            var responder = Environment.GetEnvironmentVariable("TORRITO_APPLIANCE_URL");
            var wifi = (_context?.GetSystemService(Context.WifiService) as WifiManager)?.ConnectionInfo;
            if (string.IsNullOrEmpty(responder) || wifi == null || wifi.NetworkId < 0) return new List<Service>();
            try
            {
                var url = responder.TrimEnd('/') + "/mdns/?network=" + Uri.EscapeDataString(wifi.SSID.Trim('"')) + "&type=" + Uri.EscapeDataString(regType ?? string.Empty);
                return JsonConvert.DeserializeObject<List<Service>>(await Http.GetStringAsync(url));
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return new List<Service>();
            }
        }
    }
}
