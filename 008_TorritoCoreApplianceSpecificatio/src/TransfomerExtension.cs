/*
 * Returns every VariableName whose enum name appears as a substring of the transformer's
 * Transformation text. Blank or null text gives an empty set, and a null transformer throws when
 * its text is read.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification
{
    public static class TransfomerExtension
    {
        private static readonly Array _variableNames = Enum.GetValues(typeof(VariableName));

        public static HashSet<VariableName> GetVariableNamesForTransformer(this Transformer transformer)
        {
            var variableNames = new HashSet<VariableName>();
            if (!string.IsNullOrWhiteSpace(transformer.Transformation))
            {
                foreach (VariableName v in _variableNames)
                {
                    // Substring matching means a name that is part of a longer identifier in the
                    // text also counts.
                    if (transformer.Transformation.Contains(string.Format("{0}", v)))
                    {
                        variableNames.Add(v);
                    }
                }
            }
            return variableNames;
        }
    }
}
