/*
 * Top-level record that groups the device's state and attribute records into one object. Slots 1
 * and 5 to 8 are nested records built from the constructor's map and read through GetObject, while
 * slots 9 to 11 are array or scalar wrappers. The id and unit are static, so they can be read
 * without an instance.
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
    public class  GLOBAL_DeviceContext : Dop2Object
{
	/// <summary>
	/// Parses the bytes; the nested objects are built as their own types.
	/// </summary>
	public GLOBAL_DeviceContext(byte[] data)
	    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_DeviceCombiState) }, { 5, typeof(GLOBAL_PS_AttributesDWTDWM) }, { 6, typeof(GLOBAL_DeviceAttributesDWTDWM) }, { 7, typeof(GLOBAL_PS_AttributesCCA) }, { 8, typeof(GLOBAL_DeviceAttributesCCA) } })
	{
	}


	/// <summary>
	/// Because it is static and string-valued, this does not override the integer id that nested
	/// types return. GetUnit supplies the companion value.
	/// </summary>
	public static  string GetObjectId()
	{
		return "1585";

	}

	public static  string GetUnit()
	{
		return "2";

	}

	public GLOBAL_DeviceCombiState StateField
	{
		get { return (GLOBAL_DeviceCombiState)GetObject(1); }
		set { Attributes[1] = value; }
	}

	public GLOBAL_PS_AttributesDWTDWM ProgAttributesDWTDWMField
	{
		get { return (GLOBAL_PS_AttributesDWTDWM)GetObject(5); }
		set { Attributes[5] = value; }
	}

	public GLOBAL_DeviceAttributesDWTDWM DeviceAttributesDWTDWMField
	{
		get { return (GLOBAL_DeviceAttributesDWTDWM)GetObject(6); }
		set { Attributes[6] = value; }
	}

	public GLOBAL_PS_AttributesCCA ProgAttributesCCAField
	{
		get { return (GLOBAL_PS_AttributesCCA)GetObject(7); }
		set { Attributes[7] = value; }
	}

	public GLOBAL_DeviceAttributesCCA DeviceAttributesCCAField
	{
		get { return (GLOBAL_DeviceAttributesCCA)GetObject(8); }
		set { Attributes[8] = value; }
	}

	/// <summary>
	/// The array slot is handed back as the wrapper itself; no element conversion happens here.
	/// </summary>
	public Dop2_AE16 SupportedUserRequestsField
	{
		get { return (Dop2_AE16)Attributes[9]; }
		set { Attributes[9] = value; }
	}

	/// <summary>
	/// The raw number is cast to GLOBAL_EnumSessionOwner without a check, so an unknown value comes
	/// back as an unnamed enum value rather than an error.
	/// </summary>
	public EnumDefinitions.GLOBAL_EnumSessionOwner SessionOwnerField
	{
		get { return (EnumDefinitions.GLOBAL_EnumSessionOwner)(Int32)((IWholeNumber)Attributes[10]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[10]).SetValue((Int32)value); }
	}

	public Boolean MobileStartActiveField
	{
		get { return ((Dop2_Bool)Attributes[11]).GetData(); }
		set { ((Dop2_Bool)Attributes[11]).SetData(value); }
	}


}
}
