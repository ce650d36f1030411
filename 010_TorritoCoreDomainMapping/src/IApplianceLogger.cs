/*
 * Declares a logging contract that keeps severity-tagged messages per identifier, optionally
 * tagged with a property, action or transformer name, and lets callers check, read, print or clear
 * each identifier's log.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Logging;

namespace Torrito.Core.DomainMapping
{
	public interface IApplianceLogger
    {
        void Log(Severity severity, string identifier, string message);

        void Log(Severity severity, string identifier, PropertyName propertyName, string message);

        void Log(Severity severity, string identifier, ActionName actionName, string message);

        void Log(Severity severity, string identifier, TransformerName transformerName, string message);

        void Flush(string identificationNumber);

        bool IsEmpty(string identifier);

        bool HasErrors(string identifier);

        /// <summary>
        /// Follows the Try pattern: the log text comes back through the out parameter, and the bool
        /// reports whether it was found.
        /// </summary>
        bool TryGetLog(string identifier, out string log);

        void PrintAndFlushLog(string identifier);
    }
}
