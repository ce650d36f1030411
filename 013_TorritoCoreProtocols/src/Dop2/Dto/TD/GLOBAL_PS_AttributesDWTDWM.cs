using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Typed view over protocol object 0x062D. Each property reads or writes the attribute stored under
/// its protocol ID, so the property-to-ID mapping must match the protocol definition exactly.
/// </summary>
public class GLOBAL_PS_AttributesDWTDWM : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_AttributesDWTDWM(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 8, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 9, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 10, typeof(GLOBAL_GenericParameterValueReadOnlyU16) }, { 11, typeof(GLOBAL_GenericParameterValueReadOnlyU8) }, { 13, typeof(GLOBAL_PS_LoadInfo) }, { 14, typeof(GLOBAL_PS_MbeConfig) }, { 15, typeof(GLOBAL_GenericParameterValueBool) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        // This ID identifies the object on the wire. Changing it makes the class describe a
        // different protocol object.
        return 0x0000062D;
        }
    #endregion

    #region Properties

    /// <summary>Program identifier. The program identifier is of type Program and applices to DW, TD, WM (ID: 1 in M2Mv2). </summary>
    public EnumDefinitions.GLOBAL_EnumPrgId ProgIdField
        {
        // The enum is cast straight from the raw whole number with no range check. A value the
        // enum does not define still comes back as an unnamed enum value.
        get { return (EnumDefinitions.GLOBAL_EnumPrgId) (Attributes[1] as IWholeNumber).GetWholeNumber(); }
        // The setter writes into the existing attribute. Attribute 1 must already be present and
        // must implement IWholeNumber, otherwise the call fails with a NullReferenceException.
        set { (Attributes[1] as IWholeNumber).SetValue(((int) value)); }
        }
    /// <summary>Program phase identifier. The program phase identifier is of type ProgramPhase and applices to DW, TD, WM (ID: 2 in M2Mv2). </summary>
    public EnumDefinitions.GLOBAL_EnumPPhaseId ProgPhaseField
        {
        get { return (EnumDefinitions.GLOBAL_EnumPPhaseId) (Attributes[2] as IWholeNumber).GetWholeNumber(); }
        set { (Attributes[2] as IWholeNumber).SetValue(((int) value)); }
        }
    /// <summary>Remaining duration.  (ID: 3 in M2Mv2). </summary>
    public ushort RemainingDurationField
        {
        // The "as" cast yields null when attribute 3 is missing or has another type. GetData then
        // throws, so callers need the attribute populated before reading.
        get { return (Attributes[3] as Dop2_U16).GetData(); }
        set { (Attributes[3] as Dop2_U16).SetData(value); }
        }
    /// <summary>Elapsed time.  (ID: 4 in M2Mv2). </summary>
    public uint ElapsedTimeField
        {
        // Elapsed time is 32-bit, unlike the 16-bit remaining and delay durations. Keep this type
        // in step with the wire width of attribute 4.
        get { return (Attributes[4] as Dop2_U32).GetData(); }
        set { (Attributes[4] as Dop2_U32).SetData(value); }
        }
    /// <summary>Countdown of delayed start.  (ID: 5 in M2Mv2). </summary>
    public ushort DelayStartCountdownField
        {
        get { return (Attributes[5] as Dop2_U16).GetData(); }
        set { (Attributes[5] as Dop2_U16).SetData(value); }
        }
    /// <summary>Duration of a program with all preselections.  (ID: 6 in M2Mv2). </summary>
    public ushort MaxProgrammDurationField
        {
        get { return (Attributes[6] as Dop2_U16).GetData(); }
        set { (Attributes[6] as Dop2_U16).SetData(value); }
        }
    /// <summary>MyFav active program number.  (ID: 7 in M2Mv2). </summary>
    public byte FavouriteNumberField
        {
        get { return (Attributes[7] as Dop2_U8).GetData(); }
        set { (Attributes[7] as Dop2_U8).SetData(value); }
        }
    /// <summary>Display of energy for current program.Value -1: no energy consumption for component.Value 0..100%: Energy consumption for component 0..100 %.  (ID: 8 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueReadOnlyU8 EcoFeedbackEnergyForecastField
        {
        // Nested object properties read through GetObject, while the setter replaces the attribute
        // entry as a whole. A getter yields null if the stored object is not this type.
        get { return GetObject(8) as GLOBAL_GenericParameterValueReadOnlyU8; }
        set { Attributes[8] = value; }
        }
    /// <summary>Display of energy for current program.Value -1: no water consumption for component.Value 0..100%: Water consumption for component 0..100 %.  (ID: 9 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueReadOnlyU8 EcoFeedbackWaterForecastField
        {
        get { return GetObject(9) as GLOBAL_GenericParameterValueReadOnlyU8; }
        set { Attributes[9] = value; }
        }
    /// <summary>Current energy consumption.  (ID: 10 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueReadOnlyU16 EcoFeedbackCurrentEnergyConsumptionField
        {
        get { return GetObject(10) as GLOBAL_GenericParameterValueReadOnlyU16; }
        set { Attributes[10] = value; }
        }
    /// <summary>Current water consumption.  (ID: 11 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueReadOnlyU8 EcoFeedbackCurrentWaterConsumptionField
        {
        get { return GetObject(11) as GLOBAL_GenericParameterValueReadOnlyU8; }
        set { Attributes[11] = value; }
        }
    /// <summary>Display of PerfectDry.  (ID: 12 in M2Mv2). </summary>
    public EnumDefinitions.GLOBAL_EnumPerfectDry PerfectDryField
        {
        // Same unchecked cast as the program identifier.
        get { return (EnumDefinitions.GLOBAL_EnumPerfectDry) (Attributes[12] as IWholeNumber).GetWholeNumber(); }
        set { (Attributes[12] as IWholeNumber).SetValue(((int) value)); }
        }
    /// <summary>The load information of a device (e.g. approximate washing weight in kg or laundry dryness).  (ID: 13 in M2Mv2). </summary>
    public GLOBAL_PS_LoadInfo LoadInfoField
        {
        get { return GetObject(13) as GLOBAL_PS_LoadInfo; }
        set { Attributes[13] = value; }
        }
    /// <summary>Automatic duration adaptation configuration.  (ID: 14 in M2Mv2). </summary>
    public GLOBAL_PS_MbeConfig MbeConfigField
        {
        get { return GetObject(14) as GLOBAL_PS_MbeConfig; }
        set { Attributes[14] = value; }
        }
    /// <summary>This value shows that a program with eco-characteristics is running or not. True: There is a program running with eco-characteristics. False: There is not a program running with eco-characteristics.  (ID: 15 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool EcoProgramActiveField
        {
        get { return GetObject(15) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[15] = value; }
        }
    /// <summary>The total number of hours of operation of the appliance.  (ID: 16 in M2Mv2). </summary>
    public ushort HoursOfOperationField
        {
        // Hours are held in an unsigned 16-bit value, so the range is 0..65535.
        get { return (Attributes[16] as Dop2_U16).GetData(); }
        set { (Attributes[16] as Dop2_U16).SetData(value); }
        }
    /// <summary>Program sub phase ID. Program sub phase in general and end instruction for a program.  (ID: 17 in M2Mv2). </summary>
    public EnumDefinitions.GLOBAL_EnumSubPPhaseId ProgSubPhaseField
        {
        get { return (EnumDefinitions.GLOBAL_EnumSubPPhaseId) (Attributes[17] as IWholeNumber).GetWholeNumber(); }
        set { (Attributes[17] as IWholeNumber).SetValue(((int) value)); }
        }
    /// <summary>Progress bar.  0..100 [%] 0xFFFF: progress bar is grayed (M2Mv2). </summary>
    public ushort ProgressBarField
        {
        // Range 0..100 means a percentage. 0xFFFF (65535) is a marker for a grayed bar, not a
        // percentage, so callers must test for it before using the value.
        get { return (Attributes[18] as Dop2_U16).GetData(); }
        set { (Attributes[18] as Dop2_U16).SetData(value); }
        }

    #endregion
    }
}
