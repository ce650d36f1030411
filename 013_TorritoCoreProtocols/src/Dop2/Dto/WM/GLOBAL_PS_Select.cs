/*
 * Top-level record whose slots 1 to 3 are scalars: an enum, a 16-bit value and another enum. Its
 * slots 4 to 8 are nested records, each mapped in the constructor to one type. Scalars are changed
 * in place on their existing wrappers, while nested slots are replaced by assignment and read back
 * through GetObject.
 */
using System;
using Torrito.Core.Logging;
using Torrito.Core.Protocols.Utils;
using Torrito.Core.Protocols.Dop2.Dto.TD;
using Torrito.Core.Protocols.Dop2.Dto.CA;
using Torrito.Core.Protocols.Dop2.Dto.CO;
using Torrito.Core.Protocols.Dop2.Dto.ARD;
using Torrito.Core.Protocols.Dop2.Dto.WM;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class  GLOBAL_PS_Select : Dop2Object
{
	/// <summary>
	/// Parses the bytes; the nested objects are built as their own types.
	/// </summary>
	public GLOBAL_PS_Select(byte[] data)
	    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 4, typeof(GLOBAL_PS_SelectionParaDW) }, { 5, typeof(GLOBAL_PS_SelectionParaTD) }, { 6, typeof(GLOBAL_PS_SelectionParaWM) }, { 7, typeof(GLOBAL_PS_SelectionParaCA) }, { 8, typeof(GLOBAL_PS_SelectionParaCO) } })
	{
	}


	public static  string GetObjectId()
	{
		return "1577";

	}

	public static  string GetUnit()
	{
		return "2";

	}

	/// <summary>
	/// The stored number is narrowed to Int32 and cast to GLOBAL_EnumPrgId without a membership
	/// check, so a stored 42 reads back as (GLOBAL_EnumPrgId)42 whether or not that member exists.
	/// </summary>
	public EnumDefinitions.GLOBAL_EnumPrgId ProgIdField
	{
		get { return (EnumDefinitions.GLOBAL_EnumPrgId)(Int32)((IWholeNumber)Attributes[1]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[1]).SetValue((Int32)value); }
	}

	public UInt16 SelectionParameterField
	{
		get { return ((Dop2_U16)Attributes[2]).GetData(); }
		set { ((Dop2_U16)Attributes[2]).SetData(value); }
	}

	public EnumDefinitions.GLOBAL_EnumSelectionType SelectionTypeField
	{
		get { return (EnumDefinitions.GLOBAL_EnumSelectionType)(Int32)((IWholeNumber)Attributes[3]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[3]).SetValue((Int32)value); }
	}

	/// <summary>
	/// Each getter for slots 4 to 8 casts to the type mapped for that slot. An object of another
	/// type placed in the slot through Attributes would make the cast throw InvalidCastException.
	/// </summary>
	public GLOBAL_PS_SelectionParaDW SelectionParaDWField
	{
		get { return (GLOBAL_PS_SelectionParaDW)GetObject(4); }
		set { Attributes[4] = value; }
	}

	public GLOBAL_PS_SelectionParaTD SelectionParaTDField
	{
		get { return (GLOBAL_PS_SelectionParaTD)GetObject(5); }
		set { Attributes[5] = value; }
	}

	public GLOBAL_PS_SelectionParaWM SelectionParaWMField
	{
		get { return (GLOBAL_PS_SelectionParaWM)GetObject(6); }
		set { Attributes[6] = value; }
	}

	public GLOBAL_PS_SelectionParaCA SelectionParaCAField
	{
		get { return (GLOBAL_PS_SelectionParaCA)GetObject(7); }
		set { Attributes[7] = value; }
	}

	public GLOBAL_PS_SelectionParaCO SelectionParaCOField
	{
		get { return (GLOBAL_PS_SelectionParaCO)GetObject(8); }
		set { Attributes[8] = value; }
	}


}
}
