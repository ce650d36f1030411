/*
 * Describes one complex app as a Newtonsoft.Json data object: an enum name, label, read and write
 * lists, and two enum-keyed dictionaries of translations and settings.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [DebuggerStepThrough()]
    [JsonObject("ComplexApp")]
    public partial class ComplexAppDto



    {

        /// <summary>
        /// Serialized as the enum member's name string rather than its number, and parsed back from
        /// that name.
        /// </summary>
        [JsonProperty("name"), JsonConverter(typeof(StringEnumConverter))]
        public Torrito.Core.ApplianceSpecification.DataModels.ComplexAppName Name
        {
            get;
            set;
        }

        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from reading or writing this value, so the name and
        /// converter given here are not applied.
        /// </summary>
        [JsonIgnore(), JsonProperty("dataTypeComplex"), JsonConverter(typeof(StringEnumConverter))]
        public Torrito.Core.ApplianceSpecification.DataModels.DataTypeComplex DataTypeComplex
        {
            get;
            set;
        }

        [JsonIgnore()]
        public bool DataTypeComplexSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Each collection starts empty, so a JSON object without this key leaves an empty list
        /// rather than null.
        /// </summary>
        [JsonProperty("label")]
        public List<LabelDto> Label { get; set; } = new List<LabelDto>();
            

        [JsonProperty("read")]
        public List<ReadDto> Read { get; set; } = new List<ReadDto>();
            

        [JsonProperty("write")]
        public List<WriteDto> Write { get; set; } = new List<WriteDto>();
            

        [JsonProperty(PropertyName = "translations")]
        public IDictionary<Torrito.Core.ApplianceSpecification.DataModels.TranslationKey, List<TranslationDto>> Translations { get; set; } = new Dictionary<Torrito.Core.ApplianceSpecification.DataModels.TranslationKey, List<TranslationDto>>();

        
        [JsonProperty(PropertyName = "settings")]
        public IDictionary<SelectionTranslationKey, List<SettingDto>> SelectionTranslations { get; set; } = new Dictionary<Torrito.Core.ApplianceSpecification.DataModels.SelectionTranslationKey, List<SettingDto>>();
    }
}
