/*
 * Collects the variable names that a set of property names or action names depends on, according
 * to an appliance spec. Each name is looked up in the spec's device functions. The spec's
 * transformers are passed along so each property or action can resolve its own variable names.
 */
using System;
using System.Collections.Generic;

using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification
{
    public static class AppSpecExtension
    {
        public static bool IncludesSoftwareIds(this AppSpec applianceSpecification, int[] softwareIds)
        {
            return false;
        }

        /// <summary>
        /// A null set throws ArgumentException. Names missing from the spec, or a spec without
        /// device functions or properties, add nothing, so the result can be empty. UnionWith
        /// merges duplicates shared between properties into one entry.
        /// </summary>
        public static HashSet<VariableName> GetVariableNamesForProperties(this AppSpec applianceSpecification, HashSet<PropertyName> properties)
        {
            if (properties == null)
            {
                throw new ArgumentException("Missing Properties!");
            }

            HashSet<VariableName> result = new HashSet<VariableName>();

            // Get all variable names for properties
            foreach (PropertyName property in properties)
            {
                // Get as var names
                if (applianceSpecification.DeviceFunctions?.Properties?.ContainsKey(property) == true)
                {
                    Property p = applianceSpecification.DeviceFunctions?.Properties[property];
                    IDictionary<TransformerName, Transformer> transformers = applianceSpecification.DeviceFunctions?.Transformers;
                    // The transformers dictionary may itself be null when the spec defines none.
                    result.UnionWith(p.GetVariableNamesForProperty(transformers));
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same rules as the property lookup, but uses the spec's actions.
        /// </summary>
        public static HashSet<VariableName> GetVariableNamesForActions(this AppSpec applianceSpecification, HashSet<ActionName> actions)
        {
            if (actions == null)
            {
                throw new ArgumentException("Missing Actions!");
            }

            HashSet<VariableName> result = new HashSet<VariableName>();

            // Get all variable names for actions
            foreach (ActionName action in actions)
            {
                // Get as var names
                if (applianceSpecification.DeviceFunctions?.Actions?.ContainsKey(action) == true)
                {
                    DeviceAction a = applianceSpecification.DeviceFunctions?.Actions[action];
                    IDictionary<TransformerName, Transformer> transformers = applianceSpecification.DeviceFunctions?.Transformers;
                    result.UnionWith(a.GetVariableNamesForDeviceAction(transformers));
                }
            }

            return result;
        }
    }
}
