using Xunit;

// The parts share process-wide state as the app does (GlobalAppContext, the specification cache,
// the Android host's activity queue), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
