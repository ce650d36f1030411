/*
 * Enumerates nutrition codes, which StringEnumConverter reads and writes through each EnumMember
 * string. Each string equals its member name except one. A code that is not listed here makes
 * deserialization throw, so a new code needs a new member before it can be read.
 */
using System.Runtime.Serialization;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.Recipes.Dto
{
    [JsonConverter(typeof (StringEnumConverter))]
    public enum NutritionType
    {
      [EnumMember(Value = "F183")]
        F183,
      [EnumMember(Value = "FP")]
        FP,
      [EnumMember(Value = "FS")]
        FS,
      /// <summary>
      /// The name spells out the plus sign because '+' is not allowed in a C# identifier. The
      /// EnumMember value keeps the JSON form "FU+FP".
      /// </summary>
      [EnumMember(Value = "FU+FP")]
        FU_plus_FP,
      [EnumMember(Value = "FU")]
        FU,
      [EnumMember(Value = "GCAL")]
        GCAL,
      [EnumMember(Value = "GKJ")]
        GKJ,
      [EnumMember(Value = "GMKO")]
        GMKO,
      [EnumMember(Value = "KDS")]
        KDS,
      [EnumMember(Value = "KMD")]
        KMD,
      [EnumMember(Value = "MCA")]
        MCA,
      [EnumMember(Value = "MFE")]
        MFE,
      [EnumMember(Value = "MJ")]
        MJ,
      [EnumMember(Value = "MMG")]
        MMG,
      [EnumMember(Value = "MZN")]
        MZN,
      [EnumMember(Value = "VA")]
        VA,
      [EnumMember(Value = "VC")]
        VC,
      [EnumMember(Value = "VD")]
        VD,
      [EnumMember(Value = "ZB")]
        ZB,
      [EnumMember(Value = "ZE")]
        ZE,
      [EnumMember(Value = "ZF")]
        ZF,
      [EnumMember(Value = "ZK")]
        ZK
    }
}
