/*
 * Finds the variables that a device action depends on. It joins the action's non-blank write
 * conditions into one text and substring-matches every VariableName and TransformerName enum name
 * against it. For each transformer matched this way, it adds the variable names that the
 * transformer's own Transformation text mentions. It goes one level deep only, because a
 * transformer's text is scanned for variable names alone.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification
{
    public static class DeviceActionExtension
    {
        /// <summary>
        /// The enum values are read once, when the type is first used, and shared by every call.
        /// </summary>
        private static readonly Array _variableNames = Enum.GetValues(typeof(VariableName));

        private static readonly Array _transformerNames = Enum.GetValues(typeof (TransformerName));

        public static HashSet<VariableName> GetVariableNamesForDeviceAction(this DeviceAction deviceAction, IDictionary<TransformerName, Transformer> transformers)
        {
            var variableNames = new HashSet<VariableName>();

            var searchString = "";

            // searching for write operations on variables
            foreach (var write in deviceAction?.Write)
            {
                if (!string.IsNullOrWhiteSpace(write.Condition))
                {
                    // The conditions are joined with no separator, so the search runs over one
                    // continuous text.
                    searchString += write.Condition;
                }
            }

            var transformerNames = new HashSet<TransformerName>();

            if (!string.IsNullOrWhiteSpace(searchString))
            {
                foreach (VariableName v in _variableNames)
                {
                    // This is a plain substring test, so a name that is part of a longer word in a
                    // condition also counts as a match.
                    if (searchString.Contains(string.Format("{0}", v)))
                    {
                        variableNames.Add(v);
                    }
                }
                foreach (TransformerName t in _transformerNames)
                {
                    if (searchString.Contains(string.Format("{0}", t)))
                    {
                        transformerNames.Add(t);
                    }
                }
            }

            // finally do the same thing for each transformer of that device action
            foreach (TransformerName transformerName in transformerNames)
            {
                // The indexer throws KeyNotFoundException if a transformer name found in the
                // conditions is not a key of the dictionary.
                var transformer = transformers[transformerName];
                // The set returned by CollectionUtils.UnionWith replaces variableNames, so later
                // iterations build on the merged result.
                variableNames = CollectionUtils.UnionWith(variableNames, transformer.GetVariableNamesForTransformer());
            }
            return variableNames;
        }
    }
}
