using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Coffee preselections, object 0xF2. Only IDs 35 and 36 are mapped here.
/// </summary>
public class GLOBAL_PS_ContextParaCO : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextParaCO(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 35, typeof(GLOBAL_GenericParameterValueU8) }, { 36, typeof(GLOBAL_GenericParameterValueU8) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x000000F2;
        }
    #endregion

    #region Properties

    /// <summary>Preselection for the coffee making drinks list.  Default value is 0. Can be changed by user.  (ID: 35 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 DrinksInCoffeeListField
        {
        // The IDs start at 35, not 1. GetObject must be given 35 and 36 exactly as written.
        get { return GetObject(35) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[35] = value; }
        }
    /// <summary>Sets the next drink to execute.  Default value is 0. Can be changed by user.  (ID: 36 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueU8 NextDrinkField
        {
        get { return GetObject(36) as GLOBAL_GenericParameterValueU8; }
        set { Attributes[36] = value; }
        }

    #endregion
    }
}
