/*
 * Exposes object 239's attributes as plain bool, byte and ushort values. The constructor passes
 * only the bytes to Dop2Object. Getters cast each Attributes entry to a Dop2 primitive wrapper and
 * return GetData. Setters call SetData on that wrapper in place.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
/// <summary>
/// Attribute numbers match the context counterpart: 1, 2, 3, 6 to 18, 35 and 36. All twelve keys
/// from 6 to 17 are read here through Dop2_U16, including the SetPoint and StoredVal keys that the
/// context class maps to a read-only type.
/// </summary>
public class GLOBAL_PS_SelectionParaCO : Dop2Object
{
  /// <summary>
  /// No type table is passed, so each property's cast must match what the base parsing builds for
  /// that key.
  /// </summary>
  public GLOBAL_PS_SelectionParaCO(byte[] data) : base(data)
  {
  }

  /// <summary>
  /// Constant object number, independent of the data passed in.
  /// </summary>
  public override int GetObjectId()
  {
      return 239;
  }

  public bool DrinkDoubleShotField
  {
      get { return ((Dop2_Bool)Attributes[1]).GetData(); }
      // SetData changes the wrapper already stored at key 1, so the next read of this property
      // returns the written value.
      set { ((Dop2_Bool)Attributes[1]).SetData(value); }
  }
  public bool DrinkOneTouchForTwoField
  {
      get { return ((Dop2_Bool)Attributes[2]).GetData(); }
      set { ((Dop2_Bool)Attributes[2]).SetData(value); }
  }
  public byte BeanContainerIndexField
  {
      get { return ((Dop2_U8)Attributes[3]).GetData(); }
      set { ((Dop2_U8)Attributes[3]).SetData(value); }
  }
  /// <summary>
  /// Amount, SetPoint and StoredVal repeat in groups of three from key 6. Group n uses keys 3n+3,
  /// 3n+4 and 3n+5, for example 9, 10 and 11 for group 2.
  /// </summary>
  public ushort Amount1Field
  {
      get { return ((Dop2_U16)Attributes[6]).GetData(); }
      set { ((Dop2_U16)Attributes[6]).SetData(value); }
  }
  public ushort SetPoint1Field
  {
      get { return ((Dop2_U16)Attributes[7]).GetData(); }
      set { ((Dop2_U16)Attributes[7]).SetData(value); }
  }
  public ushort StoredVal1Field
  {
      get { return ((Dop2_U16)Attributes[8]).GetData(); }
      set { ((Dop2_U16)Attributes[8]).SetData(value); }
  }
  public ushort Amount2Field
  {
      get { return ((Dop2_U16)Attributes[9]).GetData(); }
      set { ((Dop2_U16)Attributes[9]).SetData(value); }
  }
  public ushort SetPoint2Field
  {
      get { return ((Dop2_U16)Attributes[10]).GetData(); }
      set { ((Dop2_U16)Attributes[10]).SetData(value); }
  }
  public ushort StoredVal2Field
  {
      get { return ((Dop2_U16)Attributes[11]).GetData(); }
      set { ((Dop2_U16)Attributes[11]).SetData(value); }
  }
  public ushort Amount3Field
  {
      get { return ((Dop2_U16)Attributes[12]).GetData(); }
      set { ((Dop2_U16)Attributes[12]).SetData(value); }
  }
  public ushort SetPoint3Field
  {
      get { return ((Dop2_U16)Attributes[13]).GetData(); }
      set { ((Dop2_U16)Attributes[13]).SetData(value); }
  }
  public ushort StoredVal3Field
  {
      get { return ((Dop2_U16)Attributes[14]).GetData(); }
      set { ((Dop2_U16)Attributes[14]).SetData(value); }
  }
  public ushort Amount4Field
  {
      get { return ((Dop2_U16)Attributes[15]).GetData(); }
      set { ((Dop2_U16)Attributes[15]).SetData(value); }
  }
  public ushort SetPoint4Field
  {
      get { return ((Dop2_U16)Attributes[16]).GetData(); }
      set { ((Dop2_U16)Attributes[16]).SetData(value); }
  }
  public ushort StoredVal4Field
  {
      get { return ((Dop2_U16)Attributes[17]).GetData(); }
      set { ((Dop2_U16)Attributes[17]).SetData(value); }
  }
  /// <summary>
  /// Key 18 follows the last group (15, 16 and 17) and is read as a byte.
  /// </summary>
  public byte NumberOfCupsField
  {
      get { return ((Dop2_U8)Attributes[18]).GetData(); }
      set { ((Dop2_U8)Attributes[18]).SetData(value); }
  }
  public byte DrinksInCoffeeListField
  {
      get { return ((Dop2_U8)Attributes[35]).GetData(); }
      set { ((Dop2_U8)Attributes[35]).SetData(value); }
  }
  /// <summary>
  /// Key 36 is the highest attribute number exposed. Keys 19 to 34 are skipped.
  /// </summary>
  public byte NextDrinkField
  {
      get { return ((Dop2_U8)Attributes[36]).GetData(); }
      set { ((Dop2_U8)Attributes[36]).SetData(value); }
  }
}
}
