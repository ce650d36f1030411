using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Tumble dryer context parameters, object 0x65. It shares IDs 1 and 2 with the dishwasher layout
/// but diverges from ID 3 onward.
/// </summary>
public class GLOBAL_PS_ContextParaTD : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextParaTD(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueArrayU64Ext) }, { 2, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 3, typeof(GLOBAL_GenericParameterBitmaskU16) }, { 4, typeof(GLOBAL_GenericParameterValueU8) }, { 5, typeof(GLOBAL_GenericParameterBitmaskU32) }, { 6, typeof(GLOBAL_PS_ContextExtrasTD) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x00000065;
        }
    #endregion

    #region Properties

    /// <summary>Device support to start program at given datetime. Preselection for devices type TD. Typical use case, performed program should be finished by specifiec day time.  Default value is false. Can be changed by user.  (ID: 1 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueArrayU64Ext DelayedStartField
        {
        get { return GetObject(1) as GLOBAL_GenericParameterValueArrayU64Ext; }
        set { Attributes[1] = value; }
        }
    /// <summary>Device to signalize available kind of deleyed start (byte mask).Each bit indicates a delayed start type.Bit 0: start at x datetime. (see UID 2450).Bit 1: start at end o a program. (see UID 2451).Bit 2.. reserved. Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterBitmaskU8 DelayedStartModeField
        {
        // The bit meanings match the dishwasher mode: bit 0 is a datetime start and bit 1 is start
        // at the end of a program.
        get { return GetObject(2) as GLOBAL_GenericParameterBitmaskU8; }
        set { Attributes[2] = value; }
        }
    /// <summary>Parameter for preselection of the qualitative dryness level. TDU (M2Mv2): drying mix. Default 1.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_GenericParameterBitmaskU16 ResidualMoistureField
        {
        // Residual moisture is a U16 bitmask, so several dryness levels can be flagged at once.
        // The description gives the default as 1.
        get { return GetObject(3) as GLOBAL_GenericParameterBitmaskU16; }
        set { Attributes[3] = value; }
        }
    /// <summary>Parameter for developer to show drying time on processdialog via recipe client.  (ID: 4 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 DryingTimeField
        {
        get { return GetObject(4) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[4] = value; }
        }
    /// <summary>Paramter to set Program Assistans at execution of a program. Program Assistant allows to perform a sequence of programs, relatively to Currently Running Program. That means, that Program Assistant allows to inform appliance about the name of the program, which is about to be executed after Currently Running Program ends.  (ID: 5 in M2Mv2). </summary>
    public GLOBAL_GenericParameterBitmaskU32 ProgramAssistantField
        {
        // The program assistant is stored as a 32-bit bitmask.
        get { return GetObject(5) as GLOBAL_GenericParameterBitmaskU32; }
        set { Attributes[5] = value; }
        }
    /// <summary>Extras parameter for TD.  (ID: 6 in M2Mv2). </summary>
    public GLOBAL_PS_ContextExtrasTD ExtrasField
        {
        // The dryer extras sit at ID 6 here, while the dishwasher extras sit at ID 3 in its own
        // context object.
        get { return GetObject(6) as GLOBAL_PS_ContextExtrasTD; }
        set { Attributes[6] = value; }
        }

    #endregion
    }
}
