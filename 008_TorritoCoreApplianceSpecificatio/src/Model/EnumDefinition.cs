/*
 * One enumerated value: its ordinal, optional boolean, localization key and parameters, referenced
 * variable and comments. LocalizationParam starts as an empty list, which
 * EnumDefinitionDtoExtension replaces while leaving TransformerRef null.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class EnumDefinition
    {
        public long Ordinal { get; set; }
        public bool? Boolean { get; set; }
        public string LocalizationKey { get; set; }
        public List<VariableName> LocalizationParam { get; set; } = new List<VariableName>();
        public VariableName Reference { get; set; }
        public TransformerName? TransformerRef { get; set; }
        public string ReferenceDatabaseName { get; set; }
        public string CommentEnglish { get; set; }
        public string CommentGerman { get; set; }
    }
}
