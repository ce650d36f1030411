/*
 * Nested record whose first two slots are enums and whose slots 3 to 6 hold four 32-bit unsigned
 * values. The constructor passes no type map, so every slot is a plain wrapper changed in place by
 * its setter.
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
    public class  GLOBAL_DeviceOptCapDetectInfo : Dop2Object
{

	public override  int GetObjectId()
	{
		return 161;

	}

	public EnumDefinitions.GLOBAL_EnumDetectedCap DetectedCapField
	{
		get { return (EnumDefinitions.GLOBAL_EnumDetectedCap)(Int32)((IWholeNumber)Attributes[1]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[1]).SetValue((Int32)value); }
	}

	/// <summary>
	/// Uses GLOBAL_EnumDoorState, the same enum as DoorStateField in GLOBAL_DeviceAttributesDWTDWM,
	/// so both slots decode through one set of members.
	/// </summary>
	public EnumDefinitions.GLOBAL_EnumDoorState DispenserDrawerField
	{
		get { return (EnumDefinitions.GLOBAL_EnumDoorState)(Int32)((IWholeNumber)Attributes[2]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[2]).SetValue((Int32)value); }
	}

	/// <summary>
	/// Each of the four 32-bit slots must hold a Dop2_U32; a slot holding another wrapper type
	/// makes the cast throw InvalidCastException.
	/// </summary>
	public UInt32 ColorRField
	{
		get { return ((Dop2_U32)Attributes[3]).GetData(); }
		set { ((Dop2_U32)Attributes[3]).SetData(value); }
	}

	public UInt32 ColorGField
	{
		get { return ((Dop2_U32)Attributes[4]).GetData(); }
		set { ((Dop2_U32)Attributes[4]).SetData(value); }
	}

	public UInt32 ColorBField
	{
		get { return ((Dop2_U32)Attributes[5]).GetData(); }
		set { ((Dop2_U32)Attributes[5]).SetData(value); }
	}

	public UInt32 ColorIRField
	{
		get { return ((Dop2_U32)Attributes[6]).GetData(); }
		set { ((Dop2_U32)Attributes[6]).SetData(value); }
	}


	public GLOBAL_DeviceOptCapDetectInfo(byte[] data):base(data)
	{
	}
}
}
