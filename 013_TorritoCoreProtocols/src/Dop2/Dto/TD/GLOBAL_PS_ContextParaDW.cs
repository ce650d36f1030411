using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Dishwasher context parameters, object 0x062B. It nests GLOBAL_PS_ContextExtrasDW under ID 3.
/// </summary>
public class GLOBAL_PS_ContextParaDW : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextParaDW(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueArrayU64Ext) }, { 2, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 3, typeof(GLOBAL_PS_ContextExtrasDW) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x0000062B;
        }
    #endregion

    #region Properties

    /// <summary>Device support to start program at given datetime. Preselection for devices type DW. Typical use case, performed program should be finished by specifiec day time.  Default value is false. Can be changed by user.  (ID: 1 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueArrayU64Ext DelayedStartField
        {
        // The delayed start is an extended U64 array parameter, not a single time value.
        get { return GetObject(1) as GLOBAL_GenericParameterValueArrayU64Ext; }
        set { Attributes[1] = value; }
        }
    /// <summary>Device to signalize available kind of delayed start (byte mask).Each bit indicates a delayed start type.Bit 0: start at x dateTime. (see UID 2450).Bit 1: start at end o a program. (see UID 2451).Bit 2.. reserved. Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterBitmaskU8 DelayedStartModeField
        {
        // Bit 0 is start at a datetime and bit 1 is start at the end of a program. Bits from 2
        // upward are reserved.
        get { return GetObject(2) as GLOBAL_GenericParameterBitmaskU8; }
        set { Attributes[2] = value; }
        }
    /// <summary>Extras parameter for DW.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_PS_ContextExtrasDW ProgExtrasField
        {
        get { return GetObject(3) as GLOBAL_PS_ContextExtrasDW; }
        set { Attributes[3] = value; }
        }

    #endregion
    }
}
