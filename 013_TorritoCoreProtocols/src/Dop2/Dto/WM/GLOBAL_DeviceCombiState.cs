/*
 * Wraps a three-slot record of enum-typed states. Each slot is read as a whole number, narrowed to
 * Int32 and cast to its enum, and is written back through SetValue on the wrapper already in the
 * slot.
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
    public class  GLOBAL_DeviceCombiState : Dop2Object
{

	public override  int GetObjectId()
	{
		return 1586;

	}

	public EnumDefinitions.GLOBAL_EnumApplianceState ApplianceStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumApplianceState)(Int32)((IWholeNumber)Attributes[1]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[1]).SetValue((Int32)value); }
	}

	public EnumDefinitions.GLOBAL_EnumOperationState OperationStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumOperationState)(Int32)((IWholeNumber)Attributes[2]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[2]).SetValue((Int32)value); }
	}

	public EnumDefinitions.GLOBAL_EnumProcessState ProcessStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumProcessState)(Int32)((IWholeNumber)Attributes[3]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[3]).SetValue((Int32)value); }
	}


	/// <summary>
	/// Passes no type map to the base, so no slot here is built as a nested object and every
	/// property relies on a plain IWholeNumber wrapper.
	/// </summary>
	public GLOBAL_DeviceCombiState(byte[] data):base(data)
	{
	}
}
}
