/*
 * Defines, through Newtonsoft.Json attributes, the JSON shape of an appliance variable and the
 * records that properties and actions use to read and write values. A VariableDto pairs a request
 * description (ReqValueDto) with a response description (RespValueDto). PropertyDto and ActionDto
 * hold ReadDto and WriteDto lists. These point at variables and transformers by enum through ref
 * and transRef fields. Members carrying StringEnumConverter travel as enum names, and several
 * collections start as empty lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    /// <summary>
    /// One variable: VariableName identifies it, ReqValue describes the request side and RespValue
    /// the response side. Both sub-objects start non-null, so callers can set their fields without
    /// allocating. DataType is u8_type when the dataType key is absent.
    /// </summary>
    [JsonObject("Variable")]
    [DebuggerStepThrough]
    public class VariableDto
    {
        [JsonProperty("variableName")]
        [JsonConverter(typeof(StringEnumConverter))]
        public VariableName VariableName { get; set; }

        /// <summary>
        /// This is nullable, so a variable with no unit key keeps null rather than default(Unit).
        /// </summary>
        [JsonProperty("unit")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Unit? Unit { get; set; }

        [JsonProperty("reqValue")]
        public ReqValueDto ReqValue { get; set; } = new ReqValueDto();

        [JsonProperty("respValue")]
        public RespValueDto RespValue { get; set; } = new RespValueDto();

        [JsonProperty("dataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType DataType { get; set; } = DataType.u8_type;


    }

    /// <summary>
    /// The request side of a variable is a resource string and a value string. Its data type and
    /// unit stay null when their keys are missing, unlike VariableDto.DataType, which falls back to
    /// u8_type.
    /// </summary>
    [JsonObject("ReqValue")]
    [DebuggerStepThrough]
    public class ReqValueDto
    {
        [JsonProperty("resource")]
        public string Resource { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("dataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType? DataType { get; set; }

        [JsonProperty("unit")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Unit? Unit { get; set; }
    }

    /// <summary>
    /// One REST call: a resource, a RestMethod written by name, a raw payload string and a list of
    /// payload parameters that starts empty.
    /// </summary>
    [JsonObject("RestCommand")]
    [DebuggerStepThrough]
    public class RestCommandDto
    {
        [JsonProperty("resource")]
        public string Resource { get; set; }

        [JsonProperty("method")]
        [JsonConverter(typeof(StringEnumConverter))]
        public RestMethod RestMethod { get; set; }

        [JsonProperty("payload")]
        public string Payload { get; set; }

        [JsonProperty("payloadParameters")]
        public List<PayloadParameterDto> PayloadParameters { get; set; } = new List<PayloadParameterDto>();
    }

    /// <summary>
    /// Describes one payload parameter: data type, optional variable ref, free-form data, optional
    /// enum list, range, format, JSON path and parameter name. Range and Format start as objects,
    /// so they are serialized even when never set.
    /// </summary>
    [JsonObject("PayloadParameter")]
    [DebuggerStepThrough]
    public class PayloadParameterDto
    {
        [JsonProperty("dataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType DataType { get; set; }

        /// <summary>
        /// This has no converter attribute of its own, so whether it travels as a name or a number
        /// depends on the serializer settings in use.
        /// </summary>
        [JsonProperty("ref")]
        public VariableName? Ref { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET stores whatever the JSON holds: a primitive for scalars, or
        /// a JObject or JArray for nested values.
        /// </summary>
        [JsonProperty("data")]
        public object Data { get; set; }

        [JsonProperty("enums")]
        public EnumDefinitionListDto EnumDefinitionList { get; set; }

        [JsonProperty("range")]
        public RangeDto Range { get; set; } = new RangeDto();

        [JsonProperty("format")]
        public FormatDto Format { get; set; } = new FormatDto();

        [JsonProperty("jsonPath")]
        public string JsonPath { get; set; }

        [JsonProperty("parameterName")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ParameterName ParameterName { get; set; }
    }

    /// <summary>
    /// Holds integer bounds and a step size. Unset, all three read 0, and the class itself enforces
    /// no relation between them such as MinValue ≤ MaxValue.
    /// </summary>
    [JsonObject("range")]
    [DebuggerStepThrough]
    public class RangeDto
    {
        [JsonProperty("minValue")]
        public int MinValue { get; set; }

        [JsonProperty("maxValue")]
        public int MaxValue { get; set; }

        [JsonProperty("stepSize")]
        public int StepSize { get; set; }
    }

    /// <summary>
    /// Holds numeral system, digit count and endianness, all non-nullable. A fresh FormatDto
    /// therefore serializes default enum values and 0 digits.
    /// </summary>
    [JsonObject("format")]
    [DebuggerStepThrough]
    public class FormatDto
    {
        [JsonProperty("numeralSystem")]
        [JsonConverter(typeof(StringEnumConverter))]
        public NumeralSystem NumeralSystem { get; set; }

        [JsonProperty("numDigits")]
        public int NumDigits { get; set; }

        [JsonProperty("endian")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ByteOrder Endian { get; set; }
    }

    /// <summary>
    /// The response side of a variable: where the value sits (JSON path, array index, bit index)
    /// and how to decode it (data type, factor, byte order, unit). Each ...Specified flag gates its
    /// member on output and is set true when that key is read. This type alone lacks
    /// DebuggerStepThrough, so the debugger can stop in its accessors.
    /// </summary>
    [JsonObject("RespValue")]
    public class RespValueDto
    {
        [JsonProperty("jsonPath")]
        public string JsonPath { get; set; }

        [JsonProperty("arrayIndex")]
        public ushort? ArrayIndex { get; set; }

        /// <summary>
        /// Example: ArrayIndex = 2 with this flag left false is written without an arrayIndex key.
        /// Setting the flag to true emits "arrayIndex": 2.
        /// </summary>
        [JsonIgnore]
        public bool ArrayIndexSpecified { get; set; }

        /// <summary>
        /// The byte type limits the bit index to 0–255, and its flag gates it on output the same
        /// way.
        /// </summary>
        [JsonProperty("bitIndex")]
        public byte? BitIndex { get; set; }

        [JsonIgnore]
        public bool BitIndexSpecified { get; set; }

        [JsonProperty("dataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType DataType { get; set; } = DataType.u8_type;

        [JsonProperty("factor")]
        public float? Factor { get; set; }

        /// <summary>
        /// If this is true while Factor is null, default settings write "factor": null.
        /// </summary>
        [JsonIgnore]
        public bool FactorSpecified { get; set; }

        [JsonProperty("byteOrder")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ByteOrder ByteOrder { get; set; }

        /// <summary>
        /// ByteOrder is non-nullable, so only this flag tells a byteOrder key holding
        /// default(ByteOrder) from an absent one.
        /// </summary>
        [JsonIgnore]
        public bool ByteOrderSpecified { get; set; }

        [JsonProperty("unit")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Unit? Unit { get; set; }

        /// <summary>
        /// This has no initializer, so it stays null when programGroupIds is missing, unlike the
        /// lists that start empty.
        /// </summary>
        [JsonProperty("programGroupIds")]
        public List<int> ProgramGroupIds { get; set; }
    }

    /// <summary>
    /// Names a transformer, keeps its transformation as an uninterpreted string and gives a data
    /// type. Enum lists and read values refer to it through transRef.
    /// </summary>
    [JsonObject("Transformer")]
    [DebuggerStepThrough]
    public class TransformerDto
    {
        [JsonProperty("transformerName")]
        [JsonConverter(typeof(StringEnumConverter))]
        public TransformerName TransformerName { get; set; }

        [JsonProperty("transformation")]
        public string Transformation { get; set; }

        [JsonProperty("dataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType DataType { get; set; }
    }

    /// <summary>
    /// A property with an optional label and unit. Its Read and Write lists start empty, so a
    /// property missing either key still iterates safely.
    /// </summary>
    [JsonObject("Property")]
    [DebuggerStepThrough]
    public class PropertyDto
    {
        [JsonProperty("label")]
        public LabelDto Label { get; set; }

        [JsonProperty("propertyName")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PropertyName PropertyName { get; set; }

        [JsonProperty("unit")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Unit? Unit { get; set; }

        [JsonProperty("read")]
        public List<ReadDto> Read { get; set; } = new List<ReadDto>();

        [JsonProperty("write")]
        public List<WriteDto> Write { get; set; } = new List<WriteDto>();
    }

    /// <summary>
    /// Points to localized text by database name and localization key. ItemConverterType applies
    /// StringEnumConverter to each element of LocalizationParam rather than to the list itself.
    /// </summary>
    [JsonObject("RefText")]
    [DebuggerStepThrough]
    public class ReferenceTextDto
    {
        [JsonProperty("databaseName")]
        public string DatabaseName { get; set; }

        [JsonProperty("localizationKey")]
        public string LocalizationKey { get; set; }

        [JsonProperty("localizationParam", ItemConverterType = typeof(StringEnumConverter))]
        public List<VariableName> LocalizationParam { get; set; } = new List<VariableName>();
    }

    /// <summary>
    /// Pairs a condition string, which is not interpreted here, with a reference text.
    /// </summary>
    [JsonObject("ConditionalReferenceText")]
    [DebuggerStepThrough]
    public class ConditionalReferenceTextDto
    {
        [JsonProperty("condition")]
        public string Condition { get; set; }

        [JsonProperty("refText")]
        public ReferenceTextDto ReferenceText { get; set; }
    }

    /// <summary>
    /// One read of a property: a condition string plus an optional enum list, relative time,
    /// absolute time and value descriptor, each null when its key is absent.
    /// </summary>
    [JsonObject("Read")]
    [DebuggerStepThrough]
    public class ReadDto
    {
        [JsonProperty("condition")]
        public string Condition { get; set; }

        [JsonProperty("enums")]
        public EnumDefinitionListDto EnumDefinitionList { get; set; }

        [JsonProperty("timeRelative")]
        public TimeRelativeDto TimeRelative { get; set; }

        [JsonProperty("timeAbsolute")]
        public TimeAbsoluteDto TimeAbsolute { get; set; }

        [JsonProperty("value")]
        public ReadValueDto ReadValue { get; set; }
    }

    /// <summary>
    /// An enum value list tied to a variable through ref and optionally to a transformer through
    /// transRef. It has an optional default and factor, and its items list starts empty.
    /// </summary>
    [JsonObject("Enums")]
    [DebuggerStepThrough]
    public class EnumDefinitionListDto
    {
        /// <summary>
        /// This is non-nullable and has no converter attribute, so an absent ref leaves
        /// default(VariableName), and its JSON form depends on serializer settings.
        /// </summary>
        [JsonProperty("ref")]
        public VariableName Reference { get; set; }

        [JsonProperty("transRef")]
        [JsonConverter(typeof(StringEnumConverter))]
        public TransformerName? TransformerReference { get; set; }

        /// <summary>
        /// DefaultValue and Factor are nullable, so a missing defaultValue or factor stays null
        /// rather than 0.
        /// </summary>
        [JsonProperty("defaultValue")]
        public long? DefaultValue { get; set; }

        [JsonProperty("factor")]
        public float? Factor { get; set; }

        [JsonProperty("items")]
        public List<EnumDefinitionDto> Items { get; set; } = new List<EnumDefinitionDto>();
    }

    /// <summary>
    /// One enum entry: a long ordinal, a boolean under the JSON key "bool", localization data, an
    /// optional reference with its database name, and English and German comments.
    /// </summary>
    [JsonObject("Enum")]
    [DebuggerStepThrough]
    public class EnumDefinitionDto
    {
        [JsonProperty("ordinal")]
        public long Ordinal { get; set; }

        [JsonProperty("bool")]
        public bool Boolean { get; set; }

        [JsonProperty("localizationKey")]
        public string LocalizationKey { get; set; }

        /// <summary>
        /// Unlike ReferenceTextDto.LocalizationParam, this list has no initializer and stays null
        /// when the key is absent.
        /// </summary>
        [JsonProperty("localizationParam", ItemConverterType = typeof(StringEnumConverter))]
        public List<VariableName> LocalizationParam { get; set; }

        [JsonProperty("ref")]
        public VariableName Reference { get; set; }

        [JsonProperty("refDatabaseName")]
        public string ReferenceDatabaseName { get; set; }

        [JsonProperty("comment_en")]
        public string CommentEnglish { get; set; }

        [JsonProperty("comment_de")]
        public string CommentGerman { get; set; }

    }

    /// <summary>
    /// Holds hours, minutes and seconds parts, each null when absent. TimeAbsoluteDto has the
    /// identical shape, so the type chosen is what tells the two kinds apart.
    /// </summary>
    [JsonObject("TimeRelative")]
    [DebuggerStepThrough]
    public class TimeRelativeDto
    {
        [JsonProperty("hours")]
        public HoursDto Hours { get; set; }

        [JsonProperty("minutes")]
        public MinutesDto Minutes { get; set; }

        [JsonProperty("seconds")]
        public SecondsDto Seconds { get; set; }
    }

    [JsonObject("TimeAbsolute")]
    [DebuggerStepThrough]
    public class TimeAbsoluteDto
    {
        [JsonProperty("hours")]
        public HoursDto Hours { get; set; }

        [JsonProperty("minutes")]
        public MinutesDto Minutes { get; set; }

        [JsonProperty("seconds")]
        public SecondsDto Seconds { get; set; }
    }

    /// <summary>
    /// One time component, located by variable, optional transformer and optional array index.
    /// MinutesDto and SecondsDto repeat this shape. Their enum members carry no converter
    /// attribute, unlike ReadValueDto's, so their JSON form depends on serializer settings.
    /// </summary>
    [JsonObject("Hours")]
    [DebuggerStepThrough]
    public class HoursDto
    {
        [JsonProperty("ref")]
        public VariableName? Reference { get; set; }

        [JsonProperty("transRef")]
        public TransformerName? TransformerReference { get; set; }

        [JsonProperty("arrayIndex")]
        public ushort? ArrayIndex { get; set; }
    }

    [JsonObject("Minutes")]
    [DebuggerStepThrough]
    public class MinutesDto
    {
        [JsonProperty("ref")]
        public VariableName? Reference { get; set; }

        [JsonProperty("transRef")]
        public TransformerName? TransformerReference { get; set; }

        [JsonProperty("arrayIndex")]
        public ushort? ArrayIndex { get; set; }
    }

    [JsonObject("Seconds")]
    [DebuggerStepThrough]
    public class SecondsDto
    {
        [JsonProperty("ref")]
        public VariableName? Reference { get; set; }

        [JsonProperty("transRef")]
        public TransformerName? TransformerReference { get; set; }

        [JsonProperty("arrayIndex")]
        public ushort? ArrayIndex { get; set; }
    }

    /// <summary>
    /// Describes the value for a read: the variable and optional transformer to use, and an
    /// optional variable counting valid elements with its own data type. It also holds a data type
    /// (u8_type when absent), a factor, a unit, free-form data and a localization key.
    /// </summary>
    [JsonObject("ReadValue")]
    [DebuggerStepThrough]
    public class ReadValueDto
    {
        [JsonProperty("ref")]
        [JsonConverter(typeof(StringEnumConverter))]
        public VariableName? Reference { get; set; }

        [JsonProperty("transRef")]
        [JsonConverter(typeof(StringEnumConverter))]
        public TransformerName? TransformerReference { get; set; }

        [JsonProperty("numberValidElementsRef")]
        [JsonConverter(typeof(StringEnumConverter))]
        public VariableName? NumberValidElementsReference { get; set; }

        [JsonProperty("dataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType DataType { get; set; } = DataType.u8_type;

        [JsonProperty("numberValidElementsRefDataType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType? NumberValidElementsReferenceDataType { get; set; }

        [JsonProperty("factor")]
        public float? Factor { get; set; }

        [JsonProperty("unit")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Unit? Unit { get; set; }

        /// <summary>
        /// This is typed like PayloadParameterDto.Data, so JSON objects and arrays arrive as
        /// JObject or JArray.
        /// </summary>
        [JsonProperty("data")]
        public object Data { get; set; }

        [JsonProperty("localizationKey")]
        public string LocalizationKey { get; set; }
    }


    /// <summary>
    /// One write: a condition, an optional enum list, a request value, relative or absolute time,
    /// and a list of REST commands that starts empty.
    /// </summary>
    [JsonObject("Write")]
    [DebuggerStepThrough]
    public class WriteDto
    {
        [JsonProperty("condition")]
        public string Condition { get; set; }

        [JsonProperty("enums")]
        public EnumDefinitionListDto EnumDefinitionList { get; set; }

        /// <summary>
        /// Although named RequiredValue, this maps to reqValue, the same key and type that
        /// VariableDto uses for ReqValue.
        /// </summary>
        [JsonProperty("reqValue")]
        public ReqValueDto RequiredValue { get; set; }

        [JsonProperty("timeRelative")]
        public TimeRelativeDto TimeRelative { get; set; }

        [JsonProperty("timeAbsolute")]
        public TimeAbsoluteDto TimeAbsolute { get; set; }

        [JsonProperty("rest")]
        public List<RestCommandDto> Rest { get; set; } = new List<RestCommandDto>();
    }

    /// <summary>
    /// A named action with an optional label and a list of writes; Name is written as its enum
    /// name.
    /// </summary>
    [JsonObject("Action")]
    [DebuggerStepThrough]
    public class ActionDto
    {
        [JsonProperty("label")]
        public LabelDto Label { get; set; }

        /// <summary>
        /// This has no initializer, so unlike PropertyDto.Write it is null when the write key is
        /// absent, and callers must check it before iterating.
        /// </summary>
        [JsonProperty("write")]
        public List<WriteDto> Write { get; set; }

        [JsonProperty("name")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ActionName Name { get; set; }
    }
}
