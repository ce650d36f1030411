// Stand-in for the maker's cloud, started as a console program: `dotnet run --project stubs/Cloud [port]`
// (or the port in TORRITO_CLOUD_PORT, default 5080). Point the app at it with
// TORRITO_CLOUD_URL=http://127.0.0.1:<port>/ ; sign in as user@example.com / secret.
using System;
using System.Threading;

namespace Cloud
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0])
                : int.TryParse(Environment.GetEnvironmentVariable("TORRITO_CLOUD_PORT"), out var p) ? p : 5080;
            using (var server = new CloudServer(port))
            {
                Console.WriteLine($"Cloud stand-in listening on {server.BaseUrl}");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
        }
    }
}
