using Xunit;

// The parts share process-wide state as the app does (GlobalAppContext, the specification cache,
// the Android host's activity queue), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torrito.Tests
{
    internal static class Phone
    {
        /// <summary>Each run starts on a phone that holds nothing yet: its own data folder.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void FreshData() => Android.App.ActivityHost.DataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "torrito-tests-" + System.Guid.NewGuid().ToString("N"));
    }
}
