/*
 * Exposes object 159's attributes as plain byte, ushort, uint, ulong and bool values. Its
 * attribute numbers are the same ones the context counterpart maps to nested parameter types. The
 * constructor passes only the bytes to Dop2Object, with no type table. Each getter casts the
 * Attributes entry to a Dop2 primitive wrapper and returns GetData. Each setter calls SetData on
 * that same wrapper, so the stored object is changed in place and not replaced.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
/// <summary>
/// Keys 15, 29, 30 and 31 are read here as Dop2_U8. The context class maps the same keys to bitmask
/// or TypeExt parameter types.
/// </summary>
public class GLOBAL_PS_SelectionParaCA : Dop2Object
{
  /// <summary>
  /// Without a type table, the kind of each entry comes from the base parsing alone. Each
  /// property's cast must therefore match what the base builds for its key.
  /// </summary>
  public GLOBAL_PS_SelectionParaCA(byte[] data) : base(data)
  {
  }

  /// <summary>
  /// Fixed object number, the same for every instance regardless of the bytes given.
  /// </summary>
  public override int GetObjectId()
  {
      return 159;
  }

  public byte GrillLevelField
  {
      // GetData returns the byte held by the Dop2_U8 wrapper. If the entry at key 1 is another
      // wrapper type, the cast throws InvalidCastException.
      get { return ((Dop2_U8)Attributes[1]).GetData(); }
      // SetData writes into the wrapper already held at key 1. Any other code holding that same
      // wrapper sees the new value.
      set { ((Dop2_U8)Attributes[1]).SetData(value); }
  }
  public byte MoistureField
  {
      get { return ((Dop2_U8)Attributes[2]).GetData(); }
      set { ((Dop2_U8)Attributes[2]).SetData(value); }
  }
  public byte LevelField
  {
      get { return ((Dop2_U8)Attributes[5]).GetData(); }
      set { ((Dop2_U8)Attributes[5]).SetData(value); }
  }
  public ushort TemperatureField
  {
      get { return ((Dop2_U16)Attributes[6]).GetData(); }
      set { ((Dop2_U16)Attributes[6]).SetData(value); }
  }
  public ushort CoreTemperatureField
  {
      get { return ((Dop2_U16)Attributes[7]).GetData(); }
      set { ((Dop2_U16)Attributes[7]).SetData(value); }
  }
  public ushort StartBurstOfSteam1Field
  {
      get { return ((Dop2_U16)Attributes[8]).GetData(); }
      set { ((Dop2_U16)Attributes[8]).SetData(value); }
  }
  public ushort StartBurstOfSteam2Field
  {
      get { return ((Dop2_U16)Attributes[9]).GetData(); }
      set { ((Dop2_U16)Attributes[9]).SetData(value); }
  }
  public ushort StartBurstOfSteam3Field
  {
      get { return ((Dop2_U16)Attributes[10]).GetData(); }
      set { ((Dop2_U16)Attributes[10]).SetData(value); }
  }
  public ushort WeightField
  {
      get { return ((Dop2_U16)Attributes[11]).GetData(); }
      set { ((Dop2_U16)Attributes[11]).SetData(value); }
  }
  /// <summary>
  /// Key 12 is the only 32-bit field, read through Dop2_U32 as a uint.
  /// </summary>
  public uint DurationField
  {
      get { return ((Dop2_U32)Attributes[12]).GetData(); }
      set { ((Dop2_U32)Attributes[12]).SetData(value); }
  }
  /// <summary>
  /// Keys 13 and 14 are the two 64-bit fields, read through Dop2_U64 as ulong.
  /// </summary>
  public ulong StartAtField
  {
      get { return ((Dop2_U64)Attributes[13]).GetData(); }
      set { ((Dop2_U64)Attributes[13]).SetData(value); }
  }
  public ulong EndAtField
  {
      get { return ((Dop2_U64)Attributes[14]).GetData(); }
      set { ((Dop2_U64)Attributes[14]).SetData(value); }
  }
  /// <summary>
  /// The value is returned as a whole byte. Any bitmask meaning of key 15 is left to the caller.
  /// </summary>
  public byte MwPowerField
  {
      get { return ((Dop2_U8)Attributes[15]).GetData(); }
      set { ((Dop2_U8)Attributes[15]).SetData(value); }
  }
  public ushort RfModeField
  {
      get { return ((Dop2_U16)Attributes[16]).GetData(); }
      set { ((Dop2_U16)Attributes[16]).SetData(value); }
  }
  public ushort RfEnergyQuantityField
  {
      get { return ((Dop2_U16)Attributes[17]).GetData(); }
      set { ((Dop2_U16)Attributes[17]).SetData(value); }
  }
  public byte NumberOfSteamBurstsField
  {
      get { return ((Dop2_U8)Attributes[18]).GetData(); }
      set { ((Dop2_U8)Attributes[18]).SetData(value); }
  }
  /// <summary>
  /// Keys 20 to 27 are read through Dop2_Bool. Key 19 is not exposed.
  /// </summary>
  public bool ShowCalculatedRemainingTimeField
  {
      get { return ((Dop2_Bool)Attributes[20]).GetData(); }
      set { ((Dop2_Bool)Attributes[20]).SetData(value); }
  }
  public bool UseRapidHeatingField
  {
      get { return ((Dop2_Bool)Attributes[21]).GetData(); }
      set { ((Dop2_Bool)Attributes[21]).SetData(value); }
  }
  public bool SetDoorLockField
  {
      get { return ((Dop2_Bool)Attributes[22]).GetData(); }
      set { ((Dop2_Bool)Attributes[22]).SetData(value); }
  }
  public bool UseRotisserieField
  {
      get { return ((Dop2_Bool)Attributes[23]).GetData(); }
      set { ((Dop2_Bool)Attributes[23]).SetData(value); }
  }
  public bool UsePreHeatingField
  {
      get { return ((Dop2_Bool)Attributes[24]).GetData(); }
      set { ((Dop2_Bool)Attributes[24]).SetData(value); }
  }
  public bool UseCrispFunctionField
  {
      get { return ((Dop2_Bool)Attributes[25]).GetData(); }
      set { ((Dop2_Bool)Attributes[25]).SetData(value); }
  }
  public bool UseRapidCoolingField
  {
      get { return ((Dop2_Bool)Attributes[26]).GetData(); }
      set { ((Dop2_Bool)Attributes[26]).SetData(value); }
  }
  public bool UseHoldingField
  {
      get { return ((Dop2_Bool)Attributes[27]).GetData(); }
      set { ((Dop2_Bool)Attributes[27]).SetData(value); }
  }
  public ushort MenuCookingProgField
  {
      get { return ((Dop2_U16)Attributes[28]).GetData(); }
      set { ((Dop2_U16)Attributes[28]).SetData(value); }
  }
  /// <summary>
  /// Like MwPowerField, this returns the raw byte for a key that the context class treats as a
  /// bitmask.
  /// </summary>
  public byte ProgramExtendField
  {
      get { return ((Dop2_U8)Attributes[29]).GetData(); }
      set { ((Dop2_U8)Attributes[29]).SetData(value); }
  }
  public byte BrowningField
  {
      get { return ((Dop2_U8)Attributes[30]).GetData(); }
      set { ((Dop2_U8)Attributes[30]).SetData(value); }
  }
  /// <summary>
  /// DonenessField and BrowningField both read their TypeExt-mapped keys as plain Dop2_U8 bytes.
  /// </summary>
  public byte DonenessField
  {
      get { return ((Dop2_U8)Attributes[31]).GetData(); }
      set { ((Dop2_U8)Attributes[31]).SetData(value); }
  }
}
}
