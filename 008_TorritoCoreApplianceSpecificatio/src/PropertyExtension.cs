/*
 * Finds the variables that a property depends on. For each read operation it takes the direct
 * references: the enum ref, the value ref, the valid-element-count ref, and any transformer refs.
 * It then joins the conditions of both reads and writes into one text and substring-matches every
 * VariableName and TransformerName enum name against it. Every transformer collected either way
 * adds the variable names its own Transformation text mentions.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification
{
    public static class PropertyExtension
    {
        /// <summary>
        /// The enum values are read once, when the type is first used, and shared by every call.
        /// </summary>
        private static readonly Array _variableNames = Enum.GetValues(typeof (VariableName));

        private static readonly Array _transformerNames = Enum.GetValues(typeof (TransformerName));

        public static HashSet<VariableName> GetVariableNamesForProperty(this Property property, IDictionary<TransformerName, Transformer> transformers)
        {
            var variableNames = new HashSet<VariableName>();
            // This is a List, so a transformer named both by a reference and in a condition is
            // processed twice. The union gives the same set either way.
            var transformerNames = new List<TransformerName>();

            var searchString = "";

            // searching for read operations on variables
            foreach (var read in property?.Read)
            {
                if (read.Enums?.Ref != null)
                {
                    variableNames.Add(read.Enums.Ref);
                }
                // Comparing with true turns a null from the null-conditional access into false, so
                // reads without Enums are skipped.
                if (true == read.Enums?.TransformerRef.HasValue)
                {
                    transformerNames.Add(read.Enums.TransformerRef.Value);
                }
                if (true == read.Value?.Ref.HasValue)
                {
                    variableNames.Add(read.Value.Ref.Value);
                }
                // The variable that gives the number of valid elements is also needed to read the
                // value, so it is added too.
                if (true == read.Value?.NumberValidElementsRef.HasValue)
                {
                    variableNames.Add(read.Value.NumberValidElementsRef.Value);
                }
                if (true == read.Value?.TransformerRef.HasValue)
                {
                    transformerNames.Add(read.Value.TransformerRef.Value);
                }

                if (!string.IsNullOrWhiteSpace(read.Condition))
                {
                    // Read conditions are joined with no separator and are later joined with the
                    // write conditions as well.
                    searchString += read.Condition;
                }
            }

            // searching for write operations on variables
            foreach (var write in property?.Write)
            {
                if (!string.IsNullOrWhiteSpace(write.Condition))
                {
                    searchString += write.Condition;
                }
            }

            // here we search any occurrences of transformer and variable names in this strings
            if (!string.IsNullOrWhiteSpace(searchString))
            {
                foreach (VariableName v in _variableNames)
                {
                    // This is a plain substring test, so a name that is part of a longer word also
                    // matches.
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

            // finally do the same thing for each transformer of that property
            foreach (TransformerName transformerName in transformerNames)
            {
                // The indexer throws KeyNotFoundException for a transformer name that is not a key
                // of the dictionary.
                var transformer = transformers[transformerName];
                // The set returned by CollectionUtils.UnionWith replaces variableNames for the
                // next iteration.
                variableNames = CollectionUtils.UnionWith(variableNames, transformer.GetVariableNamesForTransformer());
            }
            return variableNames;
        }
    }
}
