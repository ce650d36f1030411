/*
 * Tests the logging service. Each LogService forwards to a single ILogProvider set through
 * SetProvider; a later call replaces the earlier provider, and null switches to a default
 * provider. The shortcut methods below warning level produce nothing. The static Log class buffers
 * written lines until ResetLog.
 */
using System.Collections.Generic;
using Torrito.Logging;
using Xunit;

namespace Torrito.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Flattens each call into "severity|domain|message", so that the order, the severity and
        /// the text of all calls can be checked in one assert.
        /// </summary>
        private class RecordingProvider : ILogProvider
        {
            public readonly List<string> Entries = new List<string>();

            public void Log(Severity severity, string logDomain, string message)
            {
                // The severity enum is concatenated through its ToString, which gives names such
                // as INFO.
                Entries.Add(severity + "|" + logDomain + "|" + message);
            }
        }

        [Fact]
        public void LoggedMessageReachesProviderWithItsSeverity()
        {
            var provider = new RecordingProvider();
            var service = new LogService();
            service.SetProvider(provider);

            // The explicit Log overload passes INFO through, while the Info shortcut in the next
            // test does not.
            service.Log(Severity.INFO, "Cloud", "connected");
            service.Warning("Cloud", "slow");
            service.Error("Cloud", "failed");

            Assert.Equal(new[] { "INFO|Cloud|connected", "WARNING|Cloud|slow", "ERROR|Cloud|failed" }, provider.Entries);
        }

        [Fact]
        public void ShortcutsBelowWarningAreDropped()
        {
            var provider = new RecordingProvider();
            var service = new LogService();
            service.SetProvider(provider);

            // The overload without a severity is dropped as well, just like Debug and Info.
            service.Log("Cloud", "verbose");
            service.Debug("Cloud", "debug");
            service.Info("Cloud", "info");

            Assert.Empty(provider.Entries);
        }

        [Fact]
        public void LatestProviderWinsAndNullFallsBackToDefault()
        {
            var first = new RecordingProvider();
            var second = new RecordingProvider();
            var service = new LogService();
            service.SetProvider(first);
            service.SetProvider(second);
            service.Error("Db", "one");
            // After null, "two" reaches neither recording provider: the first one was replaced
            // before any call, and the second one was dropped by the null.
            service.SetProvider(null);
            service.Error("Db", "two");

            Assert.Empty(first.Entries);
            Assert.Equal(new[] { "ERROR|Db|one" }, second.Entries);
        }

        [Fact]
        public void GlobalLogKeepsEntriesUntilReset()
        {
            // Log is static and shared across tests, so it is reset first to start from an empty
            // buffer.
            Log.ResetLog();
            Log.WriteLog("a");
            Log.WriteLog("b");
            // Each WriteLog appends its text followed by "\n", in call order.
            Assert.Equal("a\nb\n", Log.GetLog());
            Log.ResetLog();
            Assert.True(Log.IsEmpty());
        }
    }
}
