/*
 * Wraps one DOP2 object in typed properties, one per attribute number. The constructor passes the
 * raw bytes and a table to Dop2Object. The table maps each attribute number to the nested
 * parameter type that is built for it. Each getter reads its attribute through GetObject and casts
 * it to the type the table gives for that number. Each setter stores the given object directly in
 * Attributes. Attribute numbers 3, 4 and 19 have no table entry and no property.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
/// <summary>
/// Each property uses the same number as a table key and must cast to that key's type. For example,
/// TemperatureField reads key 6, and the table maps key 6 to GLOBAL_GenericParameterValueU16, the
/// type its getter casts to. If a table entry changes without its property changing, reading the
/// property throws InvalidCastException.
/// </summary>
public class GLOBAL_PS_ContextParaCA : Dop2Object
{
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextParaCA(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueU8) }, { 2, typeof(GLOBAL_GenericParameterValueU8) }, { 5, typeof(GLOBAL_GenericParameterValueU8) }, { 6, typeof(GLOBAL_GenericParameterValueU16) }, { 7, typeof(GLOBAL_GenericParameterValueU16) }, { 8, typeof(GLOBAL_GenericParameterValueU16) }, { 9, typeof(GLOBAL_GenericParameterValueU16) }, { 10, typeof(GLOBAL_GenericParameterValueU16) }, { 11, typeof(GLOBAL_GenericParameterValueU16) }, { 12, typeof(GLOBAL_GenericParameterValueU32) }, { 13, typeof(GLOBAL_GenericParameterValueU64) }, { 14, typeof(GLOBAL_GenericParameterValueU64) }, { 15, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 16, typeof(GLOBAL_GenericParameterValueU16) }, { 17, typeof(GLOBAL_GenericParameterValueU16) }, { 18, typeof(GLOBAL_GenericParameterValueU8) }, { 20, typeof(GLOBAL_GenericParameterValueBool) }, { 21, typeof(GLOBAL_GenericParameterValueBool) }, { 22, typeof(GLOBAL_GenericParameterValueBool) }, { 23, typeof(GLOBAL_GenericParameterValueBool) }, { 24, typeof(GLOBAL_GenericParameterValueBool) }, { 25, typeof(GLOBAL_GenericParameterValueBool) }, { 26, typeof(GLOBAL_GenericParameterValueBool) }, { 27, typeof(GLOBAL_GenericParameterValueBool) }, { 28, typeof(GLOBAL_GenericParameterValueU16) }, { 29, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 30, typeof(GLOBAL_GenericParameterValueU8TypeExt) }, { 31, typeof(GLOBAL_GenericParameterValueU8TypeExt) } })
    {
    }

    /// <summary>
    /// Returns a constant, not a parsed value, so every instance reports 143 whatever bytes it was
    /// built from.
    /// </summary>
    public override int GetObjectId()
    {
        return 143;
    }

    public GLOBAL_GenericParameterValueU8 GrillLevelField
    {
      // A null from GetObject passes the cast and comes back as null. An object of any other type
      // makes the cast throw InvalidCastException.
      get { return (GLOBAL_GenericParameterValueU8)GetObject(1); }
      // Puts the given object into Attributes at key 1 in place of whatever was there. The object
      // previously held at that key is not modified.
      set { Attributes[1] = value; }
    }
    public GLOBAL_GenericParameterValueU8 MoistureField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(2); }
      set { Attributes[2] = value; }
    }
    public GLOBAL_GenericParameterValueU8 LevelField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(5); }
      set { Attributes[5] = value; }
    }
    /// <summary>
    /// Keys 6 to 11 all map to GLOBAL_GenericParameterValueU16. Each of these parameters therefore
    /// carries a 16-bit unsigned value, from 0 to 65535.
    /// </summary>
    public GLOBAL_GenericParameterValueU16 TemperatureField
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(6); }
      set { Attributes[6] = value; }
    }
    public GLOBAL_GenericParameterValueU16 CoreTemperatureField
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(7); }
      set { Attributes[7] = value; }
    }
    public GLOBAL_GenericParameterValueU16 StartBurstOfSteam1Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(8); }
      set { Attributes[8] = value; }
    }
    public GLOBAL_GenericParameterValueU16 StartBurstOfSteam2Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(9); }
      set { Attributes[9] = value; }
    }
    public GLOBAL_GenericParameterValueU16 StartBurstOfSteam3Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(10); }
      set { Attributes[10] = value; }
    }
    public GLOBAL_GenericParameterValueU16 WeightField
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(11); }
      set { Attributes[11] = value; }
    }
    /// <summary>
    /// Key 12 is the only entry mapped to GLOBAL_GenericParameterValueU32, so this is the one
    /// 32-bit parameter in the object.
    /// </summary>
    public GLOBAL_GenericParameterValueU32 DurationField
    {
      get { return (GLOBAL_GenericParameterValueU32)GetObject(12); }
      set { Attributes[12] = value; }
    }
    /// <summary>
    /// Keys 13 and 14 are the only 64-bit entries, one for this property and one for EndAtField.
    /// </summary>
    public GLOBAL_GenericParameterValueU64 StartAtField
    {
      get { return (GLOBAL_GenericParameterValueU64)GetObject(13); }
      set { Attributes[13] = value; }
    }
    public GLOBAL_GenericParameterValueU64 EndAtField
    {
      get { return (GLOBAL_GenericParameterValueU64)GetObject(14); }
      set { Attributes[14] = value; }
    }
    /// <summary>
    /// Key 15 maps to a bitmask type rather than a plain value type. The selection counterpart of
    /// this object reads the same key as a single Dop2_U8 byte.
    /// </summary>
    public GLOBAL_GenericParameterBitmaskU8 MwPowerField
    {
      get { return (GLOBAL_GenericParameterBitmaskU8)GetObject(15); }
      set { Attributes[15] = value; }
    }
    public GLOBAL_GenericParameterValueU16 RfModeField
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(16); }
      set { Attributes[16] = value; }
    }
    public GLOBAL_GenericParameterValueU16 RfEnergyQuantityField
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(17); }
      set { Attributes[17] = value; }
    }
    /// <summary>
    /// Key 18 switches back to an 8-bit type after the run of 16-bit keys 16 and 17.
    /// </summary>
    public GLOBAL_GenericParameterValueU8 NumberOfSteamBurstsField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(18); }
      set { Attributes[18] = value; }
    }
    /// <summary>
    /// Keys 20 to 27 are all mapped to GLOBAL_GenericParameterValueBool. Key 19, which sits between
    /// them and key 18, is not mapped at all.
    /// </summary>
    public GLOBAL_GenericParameterValueBool ShowCalculatedRemainingTimeField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(20); }
      set { Attributes[20] = value; }
    }
    public GLOBAL_GenericParameterValueBool UseRapidHeatingField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(21); }
      set { Attributes[21] = value; }
    }
    public GLOBAL_GenericParameterValueBool SetDoorLockField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(22); }
      set { Attributes[22] = value; }
    }
    public GLOBAL_GenericParameterValueBool UseRotisserieField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(23); }
      set { Attributes[23] = value; }
    }
    public GLOBAL_GenericParameterValueBool UsePreHeatingField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(24); }
      set { Attributes[24] = value; }
    }
    public GLOBAL_GenericParameterValueBool UseCrispFunctionField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(25); }
      set { Attributes[25] = value; }
    }
    public GLOBAL_GenericParameterValueBool UseRapidCoolingField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(26); }
      set { Attributes[26] = value; }
    }
    public GLOBAL_GenericParameterValueBool UseHoldingField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(27); }
      set { Attributes[27] = value; }
    }
    public GLOBAL_GenericParameterValueU16 MenuCookingProgField
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(28); }
      set { Attributes[28] = value; }
    }
    /// <summary>
    /// Key 29 is the second bitmask entry, besides key 15. The getter must keep casting to
    /// GLOBAL_GenericParameterBitmaskU8 to match the table.
    /// </summary>
    public GLOBAL_GenericParameterBitmaskU8 ProgramExtendField
    {
      get { return (GLOBAL_GenericParameterBitmaskU8)GetObject(29); }
      set { Attributes[29] = value; }
    }
    /// <summary>
    /// Keys 30 and 31 are the only entries of the U8TypeExt type. This property and DonenessField
    /// must cast to that type and not to the plain U8 type.
    /// </summary>
    public GLOBAL_GenericParameterValueU8TypeExt BrowningField
    {
      get { return (GLOBAL_GenericParameterValueU8TypeExt)GetObject(30); }
      set { Attributes[30] = value; }
    }
    public GLOBAL_GenericParameterValueU8TypeExt DonenessField
    {
      get { return (GLOBAL_GenericParameterValueU8TypeExt)GetObject(31); }
      set { Attributes[31] = value; }
    }
}
}
