using System;

namespace Torrito.Logging
{
    public class LogService : ILogService
    {
        private static ILogService _logService;
        private ILogProvider _logProvider;
        /// <summary>
        /// Lazy defers building the fallback provider until a log call actually needs it.
        /// </summary>
        private Lazy<DefaultLogProvider> _defaultLogProvider = new Lazy<DefaultLogProvider>();

        public static ILogService Instance
        {
            get
            {
                // Created on first access; the check-then-assign has no lock, so concurrent first
                // calls may each build an instance.
                return _logService ?? (_logService = new LogService());
            }
        }

        private ILogProvider LogProvider
        {
            get
            {
                // A provider set with SetProvider wins; passing null falls back to the default
                // again.
                return _logProvider ?? _defaultLogProvider.Value;
            }
        }

        /// <summary>
        /// Seeds the <see cref="ILogProvider"/> for the LogService.
        /// </summary>
        /// <param name="provider">The provider to send the LogEntries to.</param>
        public void SetProvider(ILogProvider provider)
        {
            _logProvider = provider;
        }

        /// <summary>
        /// Forwards every severity, unlike the shortcuts below, which drop verbose, debug and info.
        /// </summary>
        public void Log(Severity severity, string logDomain, string message)
        {
            LogProvider.Log(severity, logDomain, message);
        }

        /// <summary>
        /// Intentionally empty: verbose calls are discarded and never reach the provider.
        /// </summary>
        public void Log(string logDomain, string message)
        {

        }

        public void Debug(string logDomain, string message)
        {

        }

        public void Info(string logDomain, string message)
        {

        }

        /// <summary>
        /// Shortcut to Log with Severity.WARNING
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        public void Warning(string logDomain, string message)
        {
            LogProvider.Log(Severity.WARNING, logDomain, message);
        }

        /// <summary>
        /// Shortcut to Log with Severity.ERROR
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        public void Error(string logDomain, string message)
        {
            LogProvider.Log(Severity.ERROR, logDomain, message);
        }
    }
}
