/*
 * Complex app with a name, a data type and translation groups that map ordinals to localization
 * keys. The Translations dictionary is created with the object and cannot be replaced.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class ComplexApp
    {
        public ComplexAppName Name { get; internal set; }
        public DataTypeComplex DataTypeComplex { get; internal set; }
        public IDictionary<TranslationKey, IDictionary<long, string>> Translations { get; } = new Dictionary<TranslationKey, IDictionary<long, string>>();
    }
}
