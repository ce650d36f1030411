/*
 * Maps two JSON records. A setting has an optional id, an ordinal, a localization key, a reference
 * text and an option list. A translation entry pairs an ordinal and localization key with English
 * and German comments.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("Setting")]
    [DebuggerStepThrough]
    public class SettingDto
    {
        /// <summary>
        /// This is nullable, so a setting without an id key keeps null instead of 0.
        /// </summary>
        [JsonProperty("id")]
        public int? Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("ordinal")]
        public long Ordinal { get; set; }

        [JsonProperty("localizationKey")]
        public string LocalizationKey { get; set; }

        [JsonProperty("refText")]
        public ReferenceTextDto ReferenceText { get; set; }

        /// <summary>
        /// Uses the enum-list shape from VariableDto.cs and stays null when options is absent.
        /// </summary>
        [JsonProperty("options")]
        public EnumDefinitionListDto Options { get; set; }
    }

    [JsonObject("Translation")]
    [DebuggerStepThrough]
    public class TranslationDto
    {
        [JsonProperty("ordinal")]
        public long Ordinal { get; set; }

        [JsonProperty("localizationKey")]
        public string LocalizationKey { get; set; }

        [JsonProperty("comment_en")]
        public string CommentEnglish { get; set; }

        [JsonProperty("comment_de")]
        public string CommentGerman { get; set; }

    }
}
