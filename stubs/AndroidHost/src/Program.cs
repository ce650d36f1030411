// Stand-in for the Android device that runs the app: it starts the app's ProApplication on the
// Android host stand-in (stubs/Android), runs OnCreate, then starts MainActivity through its
// lifecycle and every activity it hands on to, and prints what started and the navigation
// entries of the main view. Nothing renders.
// The app reaches the cloud through TORRITO_CLOUD_URL; without it, the cloud stand-in
// (stubs/Cloud) is started here on a free port of 127.0.0.1.
using System;
using System.Linq;
using Android.App;
using Torrito.Application.Pro.Droid;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main()
        {
            Cloud.CloudServer cloud = null;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL")))
            {
                cloud = new Cloud.CloudServer(0);
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", cloud.BaseUrl);
            }

            ActivityHost.ActivityResumed += activity => Console.WriteLine("started: " + activity.GetType().FullName);
            var application = ActivityHost.StartApplication<ProApplication>();
            Console.WriteLine("application: " + application.GetType().FullName);
            ActivityHost.Launch(typeof(MainActivity));
            while (ActivityHost.PendingCount > 0)
            {
                ActivityHost.RunNext();
            }

            Console.WriteLine("running: " + ActivityHost.Current?.GetType().FullName);
            foreach (var id in application.NavigationModuleIds)
            {
                var name = typeof(Resource.Id).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name ?? id.ToString();
                Console.WriteLine("navigation " + name + ": " + string.Join(", ", application.GetModuleSet(id).Select(module => module.Title)));
            }

            foreach (var miss in Android.Views.ViewLookups.Missed)
            {
                Console.WriteLine("no view in the layout: " + miss);
            }

            cloud?.Dispose();
            return ActivityHost.Current == null ? 1 : 0;
        }
    }
}
