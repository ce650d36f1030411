/*
 * Wraps the DOP2 object numbered 242 in typed properties. The constructor passes the bytes, plus a
 * table from attribute number to nested parameter type, to Dop2Object. Getters read through
 * GetObject and cast, and setters place a new object in Attributes. Four groups of three
 * attributes (Amount, SetPoint and StoredVal) take consecutive keys starting at 6. Group n uses
 * keys 3n+3, 3n+4 and 3n+5, so group 3 gets 12, 13 and 14.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
/// <summary>
/// The attribute numbers used are 1, 2, 3, 6 to 18, 35 and 36. Keys 4, 5 and 19 to 34 have no table
/// entry and no property.
/// </summary>
public class GLOBAL_PS_ContextParaCO : Dop2Object
{
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextParaCO(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueU8) }, { 6, typeof(GLOBAL_GenericParameterValueU16) }, { 7, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 8, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 9, typeof(GLOBAL_GenericParameterValueU16) }, { 10, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 11, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 12, typeof(GLOBAL_GenericParameterValueU16) }, { 13, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 14, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 15, typeof(GLOBAL_GenericParameterValueU16) }, { 16, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 17, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 18, typeof(GLOBAL_GenericParameterValueU8) }, { 35, typeof(GLOBAL_GenericParameterValueU8) }, { 36, typeof(GLOBAL_GenericParameterValueU8) } })
    {
    }

    /// <summary>
    /// Constant object number. It does not depend on the parsed bytes.
    /// </summary>
    public override int GetObjectId()
    {
        return 242;
    }

    /// <summary>
    /// Keys 1 and 2 are the two boolean entries in the table.
    /// </summary>
    public GLOBAL_GenericParameterValueBool DrinkDoubleShotField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(1); }
      set { Attributes[1] = value; }
    }
    public GLOBAL_GenericParameterValueBool DrinkOneTouchForTwoField
    {
      get { return (GLOBAL_GenericParameterValueBool)GetObject(2); }
      set { Attributes[2] = value; }
    }
    public GLOBAL_GenericParameterValueU8 BeanContainerIndexField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(3); }
      set { Attributes[3] = value; }
    }
    /// <summary>
    /// Amount keys (6, 9, 12 and 15) map to the writable GLOBAL_GenericParameterValueU16. The
    /// SetPoint and StoredVal keys beside them map to GLOBAL_GenericParameterValueReadOnlyU16.
    /// </summary>
    public GLOBAL_GenericParameterValueU16 Amount1Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(6); }
      set { Attributes[6] = value; }
    }
    /// <summary>
    /// The getter casts to the read-only U16 type because key 7 is mapped to it. Casting to the
    /// plain U16 type here would throw InvalidCastException.
    /// </summary>
    public GLOBAL_GenericParameterValueReadOnlyU16 SetPoint1Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(7); }
      set { Attributes[7] = value; }
    }
    /// <summary>
    /// StoredVal1 takes key 8, the last of group 1 (3·1+5). Amount2 then starts the next group at
    /// key 9.
    /// </summary>
    public GLOBAL_GenericParameterValueReadOnlyU16 StoredVal1Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(8); }
      set { Attributes[8] = value; }
    }
    public GLOBAL_GenericParameterValueU16 Amount2Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(9); }
      set { Attributes[9] = value; }
    }
    public GLOBAL_GenericParameterValueReadOnlyU16 SetPoint2Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(10); }
      set { Attributes[10] = value; }
    }
    public GLOBAL_GenericParameterValueReadOnlyU16 StoredVal2Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(11); }
      set { Attributes[11] = value; }
    }
    public GLOBAL_GenericParameterValueU16 Amount3Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(12); }
      set { Attributes[12] = value; }
    }
    public GLOBAL_GenericParameterValueReadOnlyU16 SetPoint3Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(13); }
      set { Attributes[13] = value; }
    }
    public GLOBAL_GenericParameterValueReadOnlyU16 StoredVal3Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(14); }
      set { Attributes[14] = value; }
    }
    public GLOBAL_GenericParameterValueU16 Amount4Field
    {
      get { return (GLOBAL_GenericParameterValueU16)GetObject(15); }
      set { Attributes[15] = value; }
    }
    public GLOBAL_GenericParameterValueReadOnlyU16 SetPoint4Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(16); }
      set { Attributes[16] = value; }
    }
    public GLOBAL_GenericParameterValueReadOnlyU16 StoredVal4Field
    {
      get { return (GLOBAL_GenericParameterValueReadOnlyU16)GetObject(17); }
      set { Attributes[17] = value; }
    }
    /// <summary>
    /// Key 18 follows directly after StoredVal4 at key 17 (3·4+5) and is read as an 8-bit value.
    /// </summary>
    public GLOBAL_GenericParameterValueU8 NumberOfCupsField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(18); }
      set { Attributes[18] = value; }
    }
    /// <summary>
    /// Keys 35 and 36 jump past the unused range 19 to 34. Both are mapped to
    /// GLOBAL_GenericParameterValueU8.
    /// </summary>
    public GLOBAL_GenericParameterValueU8 DrinksInCoffeeListField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(35); }
      set { Attributes[35] = value; }
    }
    /// <summary>
    /// The setter swaps in the given object at key 36. The object previously stored there is left
    /// untouched.
    /// </summary>
    public GLOBAL_GenericParameterValueU8 NextDrinkField
    {
      get { return (GLOBAL_GenericParameterValueU8)GetObject(36); }
      set { Attributes[36] = value; }
    }
}
}
