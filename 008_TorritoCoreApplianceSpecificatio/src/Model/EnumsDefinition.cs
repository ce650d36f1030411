/*
 * Groups enum definitions under one variable reference, with an optional transformer reference
 * that is null when unset.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class EnumsDefinition
    {
        public TransformerName? TransformerRef { get; set; }
        public VariableName Ref { get; set; }
        public List<EnumDefinition> Items { get; set; }
    }
}
