using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Context variant of auto dosing, object 0x5D. It uses the same attribute IDs as
/// GLOBAL_PS_AutoDosing, but each flag is wrapped in a generic parameter object.
/// </summary>
public class GLOBAL_PS_ContextAutoDosing : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextAutoDosing(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x0000005D;
        }
    #endregion

    #region Properties

    /// <summary>Can be calculated by the appliance (e.g. with the correct container configuration). The iteration description defines the container specifics (e.g. weight in gram per "1" dose).  (ID: 1 in M2Mv2). </summary>
    public Dop2_AStruct ContainerField
        {
        // The container is a struct array here, where the flat variant uses a byte array. The two
        // variants are not interchangeable.
        get { return Attributes[1] as Dop2_AStruct; }
        set { Attributes[1] = value; }
        }
    /// <summary>Correct dose of laundy detergent.  Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool NoLaundryDetergentField
        {
        // This returns the whole parameter object, not a bare bool. Read the value through that
        // object.
        get { return GetObject(2) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[2] = value; }
        }
    /// <summary>Correct dose of fabric conditioner.  Default value is false. Can be changed by user.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool NoFabricConditionerField
        {
        get { return GetObject(3) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[3] = value; }
        }
    /// <summary>Correct dose of additives.  Default value is false. Can be changed by user.  (ID: 4 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool NoAdditiveField
        {
        get { return GetObject(4) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[4] = value; }
        }

    #endregion
    }
}
