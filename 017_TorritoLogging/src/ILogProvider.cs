/*
 * Receives the entries that LogService's Log, Warning and Error methods pass on.
 */
namespace Torrito.Logging
{
    public interface ILogProvider
    {
        void Log(Severity severity, string logDomain, string message);
    }
}
