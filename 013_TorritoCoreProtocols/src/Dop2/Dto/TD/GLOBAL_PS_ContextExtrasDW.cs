using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Dishwasher extras, object 0x79. It is nested as attribute 3 of GLOBAL_PS_ContextParaDW.
/// </summary>
public class GLOBAL_PS_ContextExtrasDW : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextExtrasDW(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) }, { 5, typeof(GLOBAL_GenericParameterValueBool) }, { 6, typeof(GLOBAL_GenericParameterValueBool) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x00000079;
        }
    #endregion

    #region Properties

    /// <summary>Turn drying speed off (+46 min).  Default value is false. Can be changed by user.  (ID: 1 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraShortField
        {
        // Every extra here is a boolean parameter object. A getter returns null when the attribute
        // is missing or has another type.
        get { return GetObject(1) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[1] = value; }
        }
    /// <summary>Intensive drying in lower basket. For special laundry, delicates and drying rack.  Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraIntensiveLowerbasketField
        {
        get { return GetObject(2) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[2] = value; }
        }
    /// <summary>Energy Saver Mode (+35 min).  Default value is false. Can be changed by user.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraEnergySaveField
        {
        get { return GetObject(3) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[3] = value; }
        }
    /// <summary>Intelligent moisture control of the dryness level of the load. This enables to vary from the pre-selected dryness by switching between the Extra settings. Extra+ : Extra dry +15% Extra- : extra dry -20%  (ID: 4 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraDryField
        {
        // ID 4 is a single boolean even though the description mentions plus and minus settings.
        get { return GetObject(4) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[4] = value; }
        }
    /// <summary>Used to dissolve chemical additives, de-sticking of laundry. To be used to soften and to prepare thick fibre items.  (ID: 5 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraSoakField
        {
        get { return GetObject(5) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[5] = value; }
        }
    /// <summary>Extra rinses to remove dust mites and other allergens. For a deeper clean and for customers who suffer from allergies.  (ID: 6 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraPreWashField
        {
        get { return GetObject(6) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[6] = value; }
        }

    #endregion
    }
}
