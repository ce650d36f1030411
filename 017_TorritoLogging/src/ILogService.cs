namespace Torrito.Logging
{
	/// <summary>
	/// Only Log with a severity, Warning and Error reach the provider; the other shortcuts do
	/// nothing in LogService.
	/// </summary>
	public interface ILogService
    {
        /// <summary>
        /// Replaces the current destination; null makes LogService use its default provider again.
        /// </summary>
        void SetProvider(ILogProvider provider);
        /// <summary>
        /// Write a log entry to the system. 
        /// </summary>
        /// <param name="severity">Indicates the severity to the log message</param>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        void Log(Severity severity, string logDomain, string message);

        /// <summary>
        /// Shortcut to Log with Severity.VERBOSE (Highest log level)
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        void Log(string logDomain, string message);

        /// <summary>
        /// Shortcut to Log with Severity.DEBUG
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        void Debug(string logDomain, string message);

        /// <summary>
        /// Shortcut to Log with Severity.INFO
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        void Info(string logDomain, string message);

        /// <summary>
        /// Shortcut to Log with Severity.WARNING
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        void Warning(string logDomain, string message);

        /// <summary>
        /// Shortcut to Log with Severity.ERROR
        /// </summary>
        /// <param name="logDomain">Usage domain (e.g. Database, Internet...)</param>
        /// <param name="message">The message to log</param>
        void Error(string logDomain, string message);
    }
}
