/*
 * Feeds appliance-spec variables into a Jint engine as named globals. The two dictionary helpers
 * pass each key and value to SetAppSpecVar. That method normalizes the value and calls
 * engine.SetValue with the key's text as the name.
 */
using System.Collections.Generic;

using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Model.Devices;

using Torrito.Logging;

using Jint;

namespace Torrito.Core.ApplianceSpecification
{
    public static class EngineExtension
    {
        public static void SetAppSpecVars(this Engine engine, Dictionary<VariableName, IDomainProperty> appSpecVars)
        {
            foreach (var variableTupel in appSpecVars)
            {
                engine.SetAppSpecVar(variableTupel.Key, variableTupel.Value);
            }
        }

        public static void SetAppSpecTransVars(this Engine engine, Dictionary<TransformerName, IDomainProperty> appSpecTransVars)
        {
            foreach (var variableTupel in appSpecTransVars)
            {
                engine.SetAppSpecVar(variableTupel.Key, variableTupel.Value);
            }
        }

        public static void SetAppSpecVar(this Engine engine, object key, IDomainProperty domainProperty)
        {
            // When the key is null, the property is null, or the property's text is empty, the
            // method only logs a warning and leaves the engine unchanged.
            if(key == null || domainProperty == null || string.IsNullOrEmpty(domainProperty.ToString()))
            {
                LogService.Instance.Warning("EngineExtension", $"Variable {key} could not be fed into the engine!");
                return;
            }

            object val = domainProperty.GetDomainValue();

            // Text equal to "true" or "false" in any case becomes a real bool. This check runs
            // first, so the list branch applies only to other values.
            if (val.ToString().ToLower().Equals("false") || val.ToString().ToLower().Equals("true"))
            {
                val = val.ToString().ToLower();
                val = System.Convert.ToBoolean(val);
            }
            else if (domainProperty is DomainProperty<List<int>>)
            {
                var domainVal = (domainProperty as DomainProperty<List<int>>);
                // Copies the list into an int[], so the engine receives an array rather than a
                // List.
                var newValue = new int[domainVal.Value.Count];
                for(int i = 0; i < domainVal.Value.Count; i++)
                {
                    newValue[i] = domainVal.Value[i];
                }
                val = newValue;
            }

            LogService.Instance.Debug("EngineExtension", $"Setting Variable {key} = {val}");
            engine.SetValue(key.ToString(), val);
        }
    }
}
