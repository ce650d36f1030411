/*
 * Nested record holding three byte-wide slots and an enum in slot 4. All are scalar wrappers,
 * because the constructor passes no type map.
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
    public class  GLOBAL_GenericParameterBitmaskU8 : Dop2Object
{

	public override  int GetObjectId()
	{
		return 1557;

	}

	/// <summary>
	/// These are three separate bytes. No accessor here combines CurrentValueField with
	/// RequestMaskField or SupportedBitsField, so any masking, such as 0x0F &amp; 0x05 = 0x05, is
	/// up to the caller.
	/// </summary>
	public byte RequestMaskField
	{
		get { return ((Dop2_U8)Attributes[1]).GetData(); }
		set { ((Dop2_U8)Attributes[1]).SetData(value); }
	}

	public byte SupportedBitsField
	{
		get { return ((Dop2_U8)Attributes[2]).GetData(); }
		set { ((Dop2_U8)Attributes[2]).SetData(value); }
	}

	public byte CurrentValueField
	{
		get { return ((Dop2_U8)Attributes[3]).GetData(); }
		set { ((Dop2_U8)Attributes[3]).SetData(value); }
	}

	public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
	{
		get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)(Int32)((IWholeNumber)Attributes[4]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[4]).SetValue((Int32)value); }
	}


	public GLOBAL_GenericParameterBitmaskU8(byte[] data):base(data)
	{
	}
}
}
