using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Tumble dryer extras, object 0x74. It is nested as attribute 6 of GLOBAL_PS_ContextParaTD.
/// </summary>
public class GLOBAL_PS_ContextExtrasTD : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextExtrasTD(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) }, { 5, typeof(GLOBAL_GenericParameterValueBool) }, { 6, typeof(GLOBAL_GenericParameterValueBool) }, { 7, typeof(GLOBAL_GenericParameterValueBool) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x00000074;
        }
    #endregion

    #region Properties

    /// <summary>Keeps laundry gentle by slower drying and lower temperature. Selected density level is reduced.  Default value is false. Can be changed by user.  (ID: 1 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool GentleField
        {
        // IDs 1 to 7 are local to this object. The same name in the washing machine extras maps to
        // a different ID.
        get { return GetObject(1) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[1] = value; }
        }
    /// <summary>Extra lower intensity for static build-up reduction.  Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ShortField
        {
        get { return GetObject(2) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[2] = value; }
        }
    /// <summary>Intensive drying of quilts, pillows and woollens by frequent turning. Works well with lower energy cost.  Default value is false. Can be changed by user.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool RefreshField
        {
        get { return GetObject(3) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[3] = value; }
        }
    /// <summary>Heat treatment to eliminate bacteria. For bed, underwear and towels.  Default value is false. Can be changed by user.  (ID: 4 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool HygieneField
        {
        get { return GetObject(4) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[4] = value; }
        }
    /// <summary>Automatic load control to determine where the laundry is in the cycle. For powerful drying in large loads.  Default value is false. Can be changed by user.  (ID: 5 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool AutomaticLoadControlField
        {
        get { return GetObject(5) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[5] = value; }
        }
    /// <summary>Used to select new characteristics of the wash program. The wash program will have less overall energy consumption.  Default value is false. Can be changed by user.  (ID: 6 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool EcoField
        {
        // Eco is ID 6 here but ID 14 in the washing machine extras. Do not copy IDs between the
        // two classes.
        get { return GetObject(6) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[6] = value; }
        }
    /// <summary>To release creases in garments caused by heavy spinning, a wash program can be followed by a period of tumbling. This will rebalance the garments within the drum and prevent the load being taken out crumpled and creased.  Default value is false. Can be changed by user.  (ID: 7 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool AntiCreaseField
        {
        get { return GetObject(7) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[7] = value; }
        }

    #endregion
    }
}
