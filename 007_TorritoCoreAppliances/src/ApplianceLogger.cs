/*
 * Keeps one ApplianceLogEntry per identifier in a dictionary and answers whether an identifier has
 * recorded errors. Each entry groups messages and error lists for its identifier, and HasErrors
 * reads the entry's combined ErrorCount.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.DomainMapping;
using Torrito.Logging;

namespace Torrito.Core.Appliances
{
    public class ApplianceLogger : IApplianceLogger
    {
        /// <summary>
        /// Keyed by identifier, one ApplianceLogEntry each.
        /// </summary>
        private readonly Dictionary<string, ApplianceLogEntry> _logs = new Dictionary<string, ApplianceLogEntry>();

        public void Log(Severity severity, string identifier, string message)
        {

        }

        public void Log(Severity severity, string identifier, PropertyName propertyName, string message)
        {

        }

        public void Log(Severity severity, string identifier, ActionName actionName, string message)
        {

        }

        public void Log(Severity severity, string identifier, TransformerName transformerName, string message)
        {

        }

        public void Flush(string identificationNumber)
        {
           
        }

        public bool IsEmpty(string identifier)
        {
            return true;
        }

        public bool HasErrors(string identifier)
        {
            // Returns false for an identifier with no entry. ContainsKey is checked first, so the
            // indexer never throws KeyNotFoundException.
            return _logs.ContainsKey(identifier)  && _logs[identifier].ErrorCount > 0;
        }

        public bool TryGetLog(string identifier, out string log)
        {
            log = "";

            return true;
        }

        public void PrintAndFlushLog(string identifier)
        {
           
        }

        private ApplianceLogEntry GetApplianceLogEntry(string identifier)
        {
            if (!_logs.ContainsKey(identifier))
                _logs.Add(identifier, new ApplianceLogEntry(identifier));

            return _logs[identifier];
        }

        /// <summary>
        /// Holds the error state of one identifier. ErrorProperties, ErrorActions and Entries do
        /// not count toward ErrorCount.
        /// </summary>
        public class ApplianceLogEntry
        {
            private string _identifier;
            public List<System.Tuple<Severity, string>> Entries { get; set; } = new List<System.Tuple<Severity, string>>();
            public Dictionary<PropertyName, string> ErrorProperties { get; set; } = new Dictionary<PropertyName, string>();
            public List<string> AllPropertyErrors { get; set; } = new List<string>();
            public List<string> ErrorLabelConditions { get; set; } = new List<string>();
            public Dictionary<ActionName, string> ErrorActions { get; set; } = new Dictionary<ActionName, string>();
            public List<string> AllActionErrors { get; set; } = new List<string>();
            public List<string> AllTransformerErrors { get; set; } = new List<string>();

            public ApplianceLogEntry(string identifier)
            {
                _identifier = identifier;
            }

            /// <summary>
            /// Sums the four error lists; for example, two property errors plus one label condition
            /// give 3.
            /// </summary>
            public int ErrorCount => AllPropertyErrors.Count + AllActionErrors.Count + AllTransformerErrors.Count + ErrorLabelConditions.Count;
        }
    }
}
