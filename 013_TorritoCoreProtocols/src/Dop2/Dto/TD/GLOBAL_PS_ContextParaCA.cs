using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Cooking preselections, object 0x8F. Value widths differ per attribute: U8 for levels, U16 for
/// temperatures and weight, U32 for durations, and U64 for start and end times.
/// </summary>
public class GLOBAL_PS_ContextParaCA : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextParaCA(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueU8) }, { 2, typeof(GLOBAL_GenericParameterValueU8) }, { 3, typeof(GLOBAL_GenericParameterValueU8) }, { 4, typeof(GLOBAL_GenericParameterValueU8) }, { 5, typeof(GLOBAL_GenericParameterValueU8) }, { 6, typeof(GLOBAL_GenericParameterValueU16) }, { 7, typeof(GLOBAL_GenericParameterValueU16) }, { 8, typeof(GLOBAL_GenericParameterValueU16) }, { 9, typeof(GLOBAL_GenericParameterValueU16) }, { 10, typeof(GLOBAL_GenericParameterValueU16) }, { 11, typeof(GLOBAL_GenericParameterValueU16) }, { 12, typeof(GLOBAL_GenericParameterValueU32) }, { 13, typeof(GLOBAL_GenericParameterValueU64) }, { 14, typeof(GLOBAL_GenericParameterValueU64) }, { 15, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 16, typeof(GLOBAL_GenericParameterValueU16) }, { 17, typeof(GLOBAL_GenericParameterValueU16) }, { 18, typeof(GLOBAL_GenericParameterValueU8) }, { 19, typeof(GLOBAL_GenericParameterValueU32) }, { 20, typeof(GLOBAL_GenericParameterValueBool) }, { 21, typeof(GLOBAL_GenericParameterValueBool) }, { 22, typeof(GLOBAL_GenericParameterValueBool) }, { 23, typeof(GLOBAL_GenericParameterValueBool) }, { 24, typeof(GLOBAL_GenericParameterValueBool) }, { 25, typeof(GLOBAL_GenericParameterValueBool) }, { 26, typeof(GLOBAL_GenericParameterValueBool) }, { 27, typeof(GLOBAL_GenericParameterValueBool) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x0000008F;
        }
    #endregion

    #region Properties

    /// <summary>Determines the height of the additional installed grill. Only one grill setting allowed for each program.  Default value is 0. Can be changed by user.  (ID: 1 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 GrillLevelField
        {
        // Levels are U8, so each one is limited to 0..255.
        get { return GetObject(1) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[1] = value; }
        }
    /// <summary>In the program menu, the level of moisture can be adjusted directly. Scale: Dry to moist; save or discard preselection, and set new preselection.  Default value is 0. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 MoistureField
        {
        get { return GetObject(2) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[2] = value; }
        }
    /// <summary>In the program menu, the level of browning can be adjusted directly. Scale: Low to high; save or discard preselection, and set new preselection.  Default value is 0. Can be changed by user.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 BrowningField
        {
        get { return GetObject(3) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[3] = value; }
        }
    /// <summary>In the program menu, the level of doneness can be adjusted directly. Scale: Rare to well done; save or discard preselection, and set new preselection.  Default value is 0. Can be changed by user.  (ID: 4 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 DonenessField
        {
        get { return GetObject(4) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[4] = value; }
        }
    /// <summary>Determines the heating element/air mode level to be used in the current cooking process. If more than one level is selected, heating element/air mode working levels alternate automatically.  Default value is 0. Can be changed by user.  (ID: 5 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 LevelField
        {
        // LevelField is a value, not a bitmask, even though its description speaks of several
        // levels at once.
        get { return GetObject(5) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[5] = value; }
        }
    /// <summary>Preselected value for cooking temperature.  Default value is 0x7FFF. Can be changed by user.  (ID: 6 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 TemperatureField
        {
        // The stated default 0x7FFF (32767) fits within U16. Treat it as the unset marker, not as
        // a real temperature.
        get { return GetObject(6) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[6] = value; }
        }
    /// <summary>Preselected value for core temperature.  Default value is NaN. Can be changed by user.  (ID: 7 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 CoreTemperatureField
        {
        get { return GetObject(7) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[7] = value; }
        }
    /// <summary>Preselected value for the first burst of steam during program execution.  Default value is NaN. Can be changed by user.  (ID: 8 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 StartBurstOfSteam1Field
        {
        get { return GetObject(8) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[8] = value; }
        }
    /// <summary>Preselected value for the second burst of steam during program execution.  Default value is NaN. Can be changed by user.  (ID: 9 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 StartBurstOfSteam2Field
        {
        get { return GetObject(9) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[9] = value; }
        }
    /// <summary>Preselected value for the third burst of steam during program execution.  Default value is NaN. Can be changed by user.  (ID: 10 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 StartBurstOfSteam3Field
        {
        get { return GetObject(10) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[10] = value; }
        }
    /// <summary>Preselected value for the weight of food in gramme.  Default value is NaN. Can be changed by user.  (ID: 11 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 WeightField
        {
        get { return GetObject(11) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[11] = value; }
        }
    /// <summary>Preselected value of the quantity of new program execution time.  Default value is NaN. Can be changed by user.  (ID: 12 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU32 DurationField
        {
        // Durations use U32, which is wider than the U16 remaining duration in
        // GLOBAL_PS_AttributesDWTDWM.
        get { return GetObject(12) as GLOBAL_GenericParameterValueU32; }
        set { Attributes[12] = value; }
        }
    /// <summary>Preselected value for begin of new program execution time.  Default value is NaN. Can be changed by user.  (ID: 13 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU64 StartAtField
        {
        // Start and end times use U64 parameter objects. StartAt and EndAt must keep the same
        // width.
        get { return GetObject(13) as GLOBAL_GenericParameterValueU64; }
        set { Attributes[13] = value; }
        }
    /// <summary>Preselected value for end of new program execution time.  Default value is NaN. Can be changed by user.  (ID: 14 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU64 EndAtField
        {
        get { return GetObject(14) as GLOBAL_GenericParameterValueU64; }
        set { Attributes[14] = value; }
        }
    /// <summary>Bitmask of simultaneously running Mw power levels. Calculated from preselected value of DeviceInterfaceUID 2424 (MwPowerPreselectionAtExecution).  Default value is 0. Can be changed by user.  (ID: 15 in M2Mv2). </summary>
    public GLOBAL_GenericParameterBitmaskU8 MwPowerField
        {
        // A bitmask type lets several power levels be set at once, one per bit.
        get { return GetObject(15) as GLOBAL_GenericParameterBitmaskU8; }
        set { Attributes[15] = value; }
        }
    /// <summary>Selected RF Mode (AccuDry).  Default value is 0. Can be changed by user.  (ID: 16 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 RfModeField
        {
        get { return GetObject(16) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[16] = value; }
        }
    /// <summary>Selected RF Energy Level (AccuDry).  Default value is 0xFFFF. Can be changed by user.  (ID: 17 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU16 RfEnergyQuantityField
        {
        // The stated default 0xFFFF (65535) is the top of the U16 range.
        get { return GetObject(17) as GLOBAL_GenericParameterValueU16; }
        set { Attributes[17] = value; }
        }
    /// <summary>Preselected value for number of steam bursts during program execution.  Default value is 0. Can be changed by user.  (ID: 18 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 NumberOfSteamBurstsField
        {
        get { return GetObject(18) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[18] = value; }
        }
    /// <summary>Preselected value for microwave oven time.  Default value is NaN. Can be changed by user.  (ID: 19 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU32 MwDurationField
        {
        get { return GetObject(19) as GLOBAL_GenericParameterValueU32; }
        set { Attributes[19] = value; }
        }
    /// <summary>Exchange parameter for appliances to inform recipe client to enable calculated remaining time.  Default value is false. Can be changed by user.  (ID: 20 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ShowCalculatedRemainingTimeField
        {
        get { return GetObject(20) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[20] = value; }
        }
    /// <summary>Used to accelerate heating up.  Default value is false. Can be changed by user.  (ID: 21 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool UseRapidHeatingField
        {
        get { return GetObject(21) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[21] = value; }
        }
    /// <summary>On this appliance, it is possible to lock the door until a specified core temperature has been reached.  Default value is false. Can be changed by user.  (ID: 22 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool SetDoorLockField
        {
        get { return GetObject(22) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[22] = value; }
        }
    /// <summary>Equipped with the additional option 'rotisserie' and additional skewer and skewer support.  Default value is false. Can be changed by user.  (ID: 23 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool UseRotisserieField
        {
        get { return GetObject(23) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[23] = value; }
        }
    /// <summary>Used for pre-heating the oven chamber. Pre-heating is finished when the preset pre-heat temperature is reached. However, the remaining time is not affected and thus does not decrease before the cooking process begins.  Default value is false. Can be changed by user.  (ID: 24 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool UsePreHeatingField
        {
        get { return GetObject(24) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[24] = value; }
        }
    /// <summary>Used to facilitate crispiness of a dish. Suitable for bread, pizza and other dishes requiring a crispy surface and fluffed up appearance.  Default value is false. Can be changed by user.  (ID: 25 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool UseCrispFunctionField
        {
        get { return GetObject(25) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[25] = value; }
        }
    /// <summary>Used to accelerate removal of residual heat. Only used when USE_CRISP_FUNCTION is selected.  Default value is false. Can be changed by user.  (ID: 26 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool UseRapidCoolingField
        {
        // The description ties this flag to the crisp function at ID 25. Nothing in this class
        // enforces that.
        get { return GetObject(26) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[26] = value; }
        }
    /// <summary>Used to indicate that the displayed temperature will be held during tempering phase. tempering phase is 15 minutes or configured time.  Default value is false. Can be changed by user.  (ID: 27 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool UseHoldingField
        {
        get { return GetObject(27) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[27] = value; }
        }

    #endregion
    }
}
