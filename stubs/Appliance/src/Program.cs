// Stand-in for an appliance waiting to be paired, started as a console program:
// `dotnet run --project stubs/Appliance [port]`. Point the app's DNS-SD stand-in at it with
// TORRITO_APPLIANCE_URL=http://127.0.0.1:<port>/ ; it reaches the cloud through TORRITO_CLOUD_URL.
using System;
using System.Threading;

namespace Appliance
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var appliance = new ApplianceServer(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                Console.WriteLine($"Appliance stand-in listening on {appliance.BaseUrl}, hotspot {appliance.Hotspot}, sees {string.Join(", ", appliance.Networks.Keys)}");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
        }
    }
}
