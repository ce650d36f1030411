/*
 * Newtonsoft.Json data classes for an appliance specification file, each property bound to the
 * JSON key in its attribute. AppSpecDto is the root; IdentificationMarkDto and
 * LanguageProjectRefDto hang beneath it. Nested objects and lists start as empty instances, so
 * when a key is absent from the JSON the property is still non-null. An explicit JSON null can
 * still replace them, though.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Diagnostics;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    /// <summary>
    /// AppSpecDto (for Ap­pli­ance Specification fi­le).
    /// </summary>
    [DebuggerStepThrough]
    public class AppSpecDto
    {
        [JsonProperty("$schema")]
        public string SchemaField { get; set; }

        /// <summary>
        /// Declared as object, so any JSON value is accepted and stored as Json.NET produces it,
        /// without conversion or validation. The same holds for FileVersion, DeviceInterface,
        /// Characteristics items and Projectdata.
        /// </summary>
        [JsonProperty("releaseId")]
        public object ReleaseId { get; set; }

        [JsonProperty("fileVersion")]
        public object FileVersion { get; set; }

        [JsonProperty("deviceInterface")]
        public object DeviceInterface { get; set; }

        /// <summary>
        /// IdentificationMarkDtoExtension.ToModel reads this object's nested members, so keeping it
        /// non-null matters when the key is missing.
        /// </summary>
        [JsonProperty("identificationMark")]
        public IdentificationMarkDto IdentificationMark { get; set; } = new IdentificationMarkDto();

        [JsonProperty("translations")]
        public System.Collections.Generic.List<LanguageProjectRefDto> Translations { get; set; } = new System.Collections.Generic.List<LanguageProjectRefDto>();

        [JsonProperty("characteristics")]
        public System.Collections.Generic.List<object> Characteristics { get; set; } = new System.Collections.Generic.List<object>();

        [JsonProperty("deviceFunctions")]
        public DeviceFunctionsDto DeviceFunctions { get; set; } = new DeviceFunctionsDto();

        [JsonProperty("generalFunctions")]
        public GeneralFunctionsDto GeneralFunctions { get; set; } = new GeneralFunctionsDto();

        [JsonProperty("viewports")]
        public ViewportsDto Viewports { get; set; } = new ViewportsDto();
    }

    /// <summary>
    /// LanguageProjectRef
    /// </summary>
    [JsonObject("LanguageProjectRef")]
    [DebuggerStepThrough]
    public class LanguageProjectRefDto
    {
        [JsonProperty("projectdata")]
        public object Projectdata { get; set; }

        [JsonProperty("default")]
        public bool Default { get; set; }

        /// <summary>
        /// Carries JsonIgnore, so it is never read from or written to JSON as its own key. It stays
        /// false unless code sets it.
        /// </summary>
        [JsonIgnore]
        public bool DefaultSpecified { get; set; } = false;

        /// <summary>
        /// Nullable, so an absent key leaves null rather than 0.
        /// </summary>
        [JsonProperty("refDatabaseId")]
        public System.Nullable<int> ReferenceDatabaseId { get; set; }
    }

    /// <summary>
    /// Identification Mark
    /// </summary>
    [JsonObject("IdentificationMark")]
    [DebuggerStepThrough]
    public class IdentificationMarkDto
    {
        /// <summary>
        /// ToModel reads TorritoDeviceType, ProtocolVersion and SoftwareIds without null checks.
        /// These initializers keep such reads safe when a key is absent.
        /// </summary>
        [JsonProperty("torritoDeviceType")]
        public TorritoDeviceTypeDto TorritoDeviceType { get; set; } = new TorritoDeviceTypeDto();

        [JsonProperty("protocolVersion")]
        public ProtocolVersionDto ProtocolVersion { get; set; } = new ProtocolVersionDto();

        [JsonProperty("softwareIds")]
        public SoftwareIdsDto SoftwareIds { get; set; } = new SoftwareIdsDto();

        [JsonProperty("materialNumbers")]
        public MaterialNumbersDto MaterialNumbers { get; set; } = new MaterialNumbersDto();
    }
}
