/*
 * Gives typed access to one decoded attribute record. Each property reads or writes a numbered
 * slot of the inherited Attributes collection by casting it to the wrapper it is expected to hold.
 * Only slot 8 is registered in the constructor's map, so it alone is read through GetObject as a
 * nested GLOBAL_StateBeanContainer. Every other property works on a scalar wrapper in place.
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
    public class  GLOBAL_DeviceAttributesCCA : Dop2Object
{
	/// <summary>
	/// Parses the bytes; the nested objects are built as their own types.
	/// </summary>
	public GLOBAL_DeviceAttributesCCA(byte[] data)
	    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 8, typeof(GLOBAL_StateBeanContainer) } })
	{
	}


	/// <summary>
	/// Fixed id of this nested record type, given as an integer instance override; the top-level
	/// context types instead return their ids as static strings.
	/// </summary>
	public override  int GetObjectId()
	{
		return 158;

	}

	/// <summary>
	/// Scalar setters call SetData on the wrapper already in the slot rather than replacing it, so
	/// the slot must hold a Dop2_U32 before either accessor is used. Any other type there makes the
	/// cast throw InvalidCastException.
	/// </summary>
	public UInt32 MilkCleaningCntrField
	{
		get { return ((Dop2_U32)Attributes[2]).GetData(); }
		set { ((Dop2_U32)Attributes[2]).SetData(value); }
	}

	public UInt32 BrewUnitDegreasingCntrField
	{
		get { return ((Dop2_U32)Attributes[3]).GetData(); }
		set { ((Dop2_U32)Attributes[3]).SetData(value); }
	}

	public UInt32 ManualDescalingCntrField
	{
		get { return ((Dop2_U32)Attributes[4]).GetData(); }
		set { ((Dop2_U32)Attributes[4]).SetData(value); }
	}

	public UInt32 DrinksTillDescalingField
	{
		get { return ((Dop2_U32)Attributes[5]).GetData(); }
		set { ((Dop2_U32)Attributes[5]).SetData(value); }
	}

	public UInt32 DrinksTillBrewUnitDegreaseField
	{
		get { return ((Dop2_U32)Attributes[6]).GetData(); }
		set { ((Dop2_U32)Attributes[6]).SetData(value); }
	}

	/// <summary>
	/// The slot is read as a whole number, narrowed to Int32, then cast to the enum. C# enum casts
	/// do not check membership, so a stored 7 comes back as (GLOBAL_EnumStateDescalingCartridge)7
	/// even if no member has that value.
	/// </summary>
	public EnumDefinitions.GLOBAL_EnumStateDescalingCartridge StateDescalingCartridgeField
	{
		get { return (EnumDefinitions.GLOBAL_EnumStateDescalingCartridge)(Int32)((IWholeNumber)Attributes[7]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[7]).SetValue((Int32)value); }
	}

	/// <summary>
	/// The getter goes through GetObject because slot 8 is mapped to this type in the constructor.
	/// The setter stores the given object directly in the slot.
	/// </summary>
	public GLOBAL_StateBeanContainer StateBeanContainerField
	{
		get { return (GLOBAL_StateBeanContainer)GetObject(8); }
		set { Attributes[8] = value; }
	}

	public EnumDefinitions.GLOBAL_EnumDoorLock DoorLockField
	{
		get { return (EnumDefinitions.GLOBAL_EnumDoorLock)(Int32)((IWholeNumber)Attributes[11]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[11]).SetValue((Int32)value); }
	}

	/// <summary>
	/// This counter is 16 bits wide, unlike the 32-bit counters around it, so it is read from a
	/// Dop2_U16 and its values fit 0 to 65535.
	/// </summary>
	public UInt16 ProgramsTillDescalingField
	{
		get { return ((Dop2_U16)Attributes[12]).GetData(); }
		set { ((Dop2_U16)Attributes[12]).SetData(value); }
	}

	public UInt32 MinutesOfHeatingField
	{
		get { return ((Dop2_U32)Attributes[13]).GetData(); }
		set { ((Dop2_U32)Attributes[13]).SetData(value); }
	}

	public UInt32 MinutesOfHeatingDescalingThresholdField
	{
		get { return ((Dop2_U32)Attributes[14]).GetData(); }
		set { ((Dop2_U32)Attributes[14]).SetData(value); }
	}

	public byte LevelWaterTankField
	{
		get { return ((Dop2_U8)Attributes[15]).GetData(); }
		set { ((Dop2_U8)Attributes[15]).SetData(value); }
	}

	public EnumDefinitions.GLOBAL_EnumFreshWatertankState FreshWaterTankStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumFreshWatertankState)(Int32)((IWholeNumber)Attributes[16]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[16]).SetValue((Int32)value); }
	}

	public EnumDefinitions.GLOBAL_EnumFasciaPanelState FasiaPanelStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumFasciaPanelState)(Int32)((IWholeNumber)Attributes[17]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[17]).SetValue((Int32)value); }
	}

	public Boolean SabbatActiveField
	{
		get { return ((Dop2_Bool)Attributes[18]).GetData(); }
		set { ((Dop2_Bool)Attributes[18]).SetData(value); }
	}

	public Boolean DescalingRequiredField
	{
		get { return ((Dop2_Bool)Attributes[19]).GetData(); }
		set { ((Dop2_Bool)Attributes[19]).SetData(value); }
	}

	public Boolean CleaningRequiredField
	{
		get { return ((Dop2_Bool)Attributes[20]).GetData(); }
		set { ((Dop2_Bool)Attributes[20]).SetData(value); }
	}

	public Boolean TraideFairModeActiveField
	{
		get { return ((Dop2_Bool)Attributes[21]).GetData(); }
		set { ((Dop2_Bool)Attributes[21]).SetData(value); }
	}

	public UInt32 SupportedProgramGroupsField
	{
		get { return ((Dop2_U32)Attributes[22]).GetData(); }
		set { ((Dop2_U32)Attributes[22]).SetData(value); }
	}

}
}
