namespace Torrito.Logging
{
    /// <summary>
    /// Fallback used when no provider is set; it discards every entry, so nothing is recorded.
    /// </summary>
    public class DefaultLogProvider : ILogProvider
    {
        /// <summary>
        /// Implements the ILogProvider interface
        /// </summary>
        public void Log(Severity severity, string logDomain, string message)
        {
        }
    }
}
