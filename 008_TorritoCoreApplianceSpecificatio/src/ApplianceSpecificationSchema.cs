/*
 * Builds a JSON Schema for AppSpecDto the first time it is needed, caches it in a field, and
 * returns its JSON text from ToString. The schema uses camel-case property names and writes enums
 * as their string names. If building it throws, the error is logged, the getter returns null, and
 * the next access tries again.
 */
using System;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Logging;
using NJsonSchema;
using NJsonSchema.Generation;

namespace Torrito.Core.ApplianceSpecification
{
    public class ApplianceSpecificationSchema
    {
        private JsonSchema _applianceSpecificationJsonSchema;

        private JsonSchema ApplianceSpecificationJsonSchema
        {
            get
            {
                // The cache check only passes after a successful build. A failed build leaves the
                // field null, so every later access repeats generation until one succeeds.
                if (_applianceSpecificationJsonSchema != null)
                {
                    return _applianceSpecificationJsonSchema;
                }
                try
                {
                    var schemaGenerationSettings = new JsonSchemaGeneratorSettings
                    {
                        DefaultPropertyNameHandling =  PropertyNameHandling.CamelCase,
                        DefaultEnumHandling = EnumHandling.String
                    };
                    // now create the schema
                    _applianceSpecificationJsonSchema = JsonSchema.FromType<AppSpecDto>(schemaGenerationSettings);
                    // The "r" format writes the time in RFC 1123 form. Two schemas generated at
                    // different moments therefore differ in their title even when the type is
                    // unchanged.
                    _applianceSpecificationJsonSchema.Title = string.Format("{0} {1:r}", nameof(AppSpecDto), DateTime.Now);
                }
                catch (Exception ex)
                {
                    LogService.Instance.Log(GetType().Name, string.Format("Reading of schema failed: {0}", ex));
                }
                return _applianceSpecificationJsonSchema;
            }
        }

        public override string ToString()
        {
            return ApplianceSpecificationJsonSchema.ToJson();
        }
    }
}
