/*
 * Top-level record that collects seven nested records in slots 1 to 7, each mapped in the
 * constructor to its own type and read through GetObject, plus a 16-bit scalar in slot 8. The
 * setters for the nested slots store the given object directly, while the slot 8 setter changes
 * the existing Dop2_U16 in place.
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
    public class  GLOBAL_PS_Context : Dop2Object
{
	/// <summary>
	/// Parses the bytes; the nested objects are built as their own types.
	/// </summary>
	public GLOBAL_PS_Context(byte[] data)
	    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_PS_ContextParaDW) }, { 2, typeof(GLOBAL_PS_ContextParaTD) }, { 3, typeof(GLOBAL_PS_ContextParaWM) }, { 4, typeof(GLOBAL_PS_ContextParaCA) }, { 5, typeof(GLOBAL_PS_ContextParaCO) }, { 6, typeof(GLOBAL_PS_AttributesDWTDWM) }, { 7, typeof(GLOBAL_PS_AttributesCCA) } })
	{
	}


	/// <summary>
	/// Static string id that pairs with the GetUnit value; both can be read without an instance.
	/// </summary>
	public static  string GetObjectId()
	{
		return "1574";

	}

	public static  string GetUnit()
	{
		return "2";

	}

	public GLOBAL_PS_ContextParaDW ContextParaDWField
	{
		get { return (GLOBAL_PS_ContextParaDW)GetObject(1); }
		set { Attributes[1] = value; }
	}

	public GLOBAL_PS_ContextParaTD ContextParaTDField
	{
		get { return (GLOBAL_PS_ContextParaTD)GetObject(2); }
		set { Attributes[2] = value; }
	}

	public GLOBAL_PS_ContextParaWM ContextParaWMField
	{
		get { return (GLOBAL_PS_ContextParaWM)GetObject(3); }
		set { Attributes[3] = value; }
	}

	public GLOBAL_PS_ContextParaCA ContextParaCAField
	{
		get { return (GLOBAL_PS_ContextParaCA)GetObject(4); }
		set { Attributes[4] = value; }
	}

	public GLOBAL_PS_ContextParaCO ContextParaCOField
	{
		get { return (GLOBAL_PS_ContextParaCO)GetObject(5); }
		set { Attributes[5] = value; }
	}

	/// <summary>
	/// Slots 6 and 7 hold the same nested types as slots 5 and 7 of GLOBAL_DeviceContext, but the
	/// first pair sits at a different index, so indices cannot be copied between the two classes.
	/// </summary>
	public GLOBAL_PS_AttributesDWTDWM ProgAttributesDWTDWMField
	{
		get { return (GLOBAL_PS_AttributesDWTDWM)GetObject(6); }
		set { Attributes[6] = value; }
	}

	public GLOBAL_PS_AttributesCCA ProgAttributesCCAField
	{
		get { return (GLOBAL_PS_AttributesCCA)GetObject(7); }
		set { Attributes[7] = value; }
	}

	public UInt16 UsedSelectionParameterField
	{
		get { return ((Dop2_U16)Attributes[8]).GetData(); }
		set { ((Dop2_U16)Attributes[8]).SetData(value); }
	}


}
}
