/*
 * Top-level record holding an enum in slot 1 and two 16-bit parameters in slots 2 and 3. Each is
 * read and written on its existing wrapper, and the constructor registers no nested types.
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
    public class  GLOBAL_USER_REQ_Request : Dop2Object
{

	public static  string GetObjectId()
	{
		return "1583";

	}

	public static  string GetUnit()
	{
		return "2";

	}

	/// <summary>
	/// An undefined stored value is not rejected; the cast yields an unnamed
	/// GLOBAL_EnumUserRequestId that carries the raw number.
	/// </summary>
	public EnumDefinitions.GLOBAL_EnumUserRequestId RequestField
	{
		get { return (EnumDefinitions.GLOBAL_EnumUserRequestId)(Int32)((IWholeNumber)Attributes[1]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[1]).SetValue((Int32)value); }
	}

	public UInt16 ParameterField
	{
		get { return ((Dop2_U16)Attributes[2]).GetData(); }
		set { ((Dop2_U16)Attributes[2]).SetData(value); }
	}

	public UInt16 Parameter1Field
	{
		get { return ((Dop2_U16)Attributes[3]).GetData(); }
		set { ((Dop2_U16)Attributes[3]).SetData(value); }
	}


	public GLOBAL_USER_REQ_Request(byte[] data):base(data)
	{
	}
}
}
