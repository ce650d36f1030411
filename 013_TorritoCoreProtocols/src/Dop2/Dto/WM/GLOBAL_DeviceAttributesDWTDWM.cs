/*
 * Maps an attribute record whose slots mix scalar wrappers, one raw structure and several nested
 * objects. The constructor's map names a nested type for slots 2 to 6 and 13 to 15, and exactly
 * those properties read through GetObject and cast to the mapped type. Slots 1 and 8 to 12 are
 * scalars read and written in place, and slot 7 is returned as the raw wrapper.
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
    public class  GLOBAL_DeviceAttributesDWTDWM : Dop2Object
{
	/// <summary>
	/// Parses the bytes; the nested objects are built as their own types.
	/// </summary>
	public GLOBAL_DeviceAttributesDWTDWM(byte[] data)
	    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 2, typeof(GLOBAL_DeviceOptCapDetectInfo) }, { 3, typeof(GLOBAL_GenericParameterValueU16) }, { 4, typeof(GLOBAL_GenericParameterValueU16) }, { 5, typeof(GLOBAL_GenericParameterValueU32) }, { 6, typeof(GLOBAL_GenericParameterValueU32) }, { 13, typeof(GLOBAL_GenericParameterValueBool) }, { 14, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 15, typeof(GLOBAL_GenericParameterValueReadOnlyBool) } })
	{
	}


	public override  int GetObjectId()
	{
		return 1587;

	}

	public EnumDefinitions.GLOBAL_EnumDoorState DoorStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumDoorState)(Int32)((IWholeNumber)Attributes[1]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[1]).SetValue((Int32)value); }
	}

	public GLOBAL_DeviceOptCapDetectInfo OptCapDetectInfoField
	{
		get { return (GLOBAL_DeviceOptCapDetectInfo)GetObject(2); }
		set { Attributes[2] = value; }
	}

	/// <summary>
	/// Slots 3 and 4 share the type GLOBAL_GenericParameterValueU16, and slots 5 and 6 share
	/// GLOBAL_GenericParameterValueU32. Swapping two of these indices would still cast without
	/// error and would silently return the other value.
	/// </summary>
	public GLOBAL_GenericParameterValueU16 EcoFeedbackEnergyConsumptionLastProgField
	{
		get { return (GLOBAL_GenericParameterValueU16)GetObject(3); }
		set { Attributes[3] = value; }
	}

	public GLOBAL_GenericParameterValueU16 EcoFeedbackWaterConsumptionLastProgField
	{
		get { return (GLOBAL_GenericParameterValueU16)GetObject(4); }
		set { Attributes[4] = value; }
	}

	public GLOBAL_GenericParameterValueU32 EcoFeedbackTotalEnergyConsumptionField
	{
		get { return (GLOBAL_GenericParameterValueU32)GetObject(5); }
		set { Attributes[5] = value; }
	}

	public GLOBAL_GenericParameterValueU32 EcoFeedbackTotalWaterConsumptionField
	{
		get { return (GLOBAL_GenericParameterValueU32)GetObject(6); }
		set { Attributes[6] = value; }
	}

	/// <summary>
	/// Slot 7 has no entry in the constructor's map and is returned straight from Attributes as a
	/// Dop2_AStruct, without going through GetObject. Callers get the wrapper itself and must read
	/// its contents through that type.
	/// </summary>
	public Dop2_AStruct DosContainerInfoField
	{
		get { return (Dop2_AStruct)Attributes[7]; }
		set { Attributes[7] = value; }
	}

	public byte SaltContainerField
	{
		get { return ((Dop2_U8)Attributes[8]).GetData(); }
		set { ((Dop2_U8)Attributes[8]).SetData(value); }
	}

	public byte RinseAidField
	{
		get { return ((Dop2_U8)Attributes[9]).GetData(); }
		set { ((Dop2_U8)Attributes[9]).SetData(value); }
	}

	/// <summary>
	/// Two bytes wide, unlike the single-byte slots 8 and 9 before it.
	/// </summary>
	public UInt16 TabsField
	{
		get { return ((Dop2_U16)Attributes[10]).GetData(); }
		set { ((Dop2_U16)Attributes[10]).SetData(value); }
	}

	public EnumDefinitions.GLOBAL_EnumEcoFeedbackFilterState EcoFeedbackFilterStateField
	{
		get { return (EnumDefinitions.GLOBAL_EnumEcoFeedbackFilterState)(Int32)((IWholeNumber)Attributes[11]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[11]).SetValue((Int32)value); }
	}

	/// <summary>
	/// Kept in its own slot, separate from slot 11; neither accessor consults the other.
	/// </summary>
	public Boolean EcoFeedbackFilterStateValidField
	{
		get { return ((Dop2_Bool)Attributes[12]).GetData(); }
		set { ((Dop2_Bool)Attributes[12]).SetData(value); }
	}

	public GLOBAL_GenericParameterValueBool DemoMenuAccessField
	{
		get { return (GLOBAL_GenericParameterValueBool)GetObject(13); }
		set { Attributes[13] = value; }
	}

	public GLOBAL_GenericParameterValueReadOnlyU8 MotoePositionField
	{
		get { return (GLOBAL_GenericParameterValueReadOnlyU8)GetObject(14); }
		set { Attributes[14] = value; }
	}

	public GLOBAL_GenericParameterValueReadOnlyBool DoorOpeningFromExternAllowedField
	{
		get { return (GLOBAL_GenericParameterValueReadOnlyBool)GetObject(15); }
		set { Attributes[15] = value; }
	}

}
}
