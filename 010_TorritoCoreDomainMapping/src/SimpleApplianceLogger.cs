/*
 * Implements IApplianceLogger by forwarding each message straight to LogService under the source
 * name SimpleApplianceLogger, keeping no per-appliance log. The buffer-style members therefore
 * report a permanently empty state: flushing and printing do nothing, HasErrors is false, IsEmpty
 * is true and TryGetLog succeeds with an empty string.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Logging;

namespace Torrito.Core.DomainMapping
{
    public class SimpleApplianceLogger : IApplianceLogger
    {
        public void Flush(string identificationNumber)
        {
        }

        public bool HasErrors(string identifier)
        {
            return false;
        }

        public bool IsEmpty(string identifier)
        {
            return true;
        }

        public void Log(Severity severity, string identifier, string message)
        {
            LogService.Instance.Log(severity, "SimpleApplianceLogger", identifier + ": " + message);
        }

        /// <summary>
        /// Messages are prefixed with the identifier and then the property, action or transformer
        /// name, as in "id: name: message".
        /// </summary>
        public void Log(Severity severity, string identifier, PropertyName propertyName, string message)
        {
            LogService.Instance.Log(severity, "SimpleApplianceLogger", $"{identifier}: {propertyName}: {message}");
        }

        public void Log(Severity severity, string identifier, ActionName actionName, string message)
        {
            LogService.Instance.Log(severity, "SimpleApplianceLogger", $"{identifier}: {actionName}: {message}");
        }

        public void Log(Severity severity, string identifier, TransformerName transformerName, string message)
        {
            LogService.Instance.Log(severity, "SimpleApplianceLogger", $"{identifier}: {transformerName}: {message}");
        }

        public void PrintAndFlushLog(string identifier)
        {
        }

        public bool TryGetLog(string identifier, out string log)
        {
            log = "";
            return true;
        }
    }
}
