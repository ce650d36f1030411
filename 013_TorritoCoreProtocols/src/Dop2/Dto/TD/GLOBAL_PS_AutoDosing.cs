using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Flat auto-dosing object 0xA5. It can be built from raw bytes, unlike the context variants. Its
/// flags are plain Dop2_Bool values rather than parameter objects.
/// </summary>
public class GLOBAL_PS_AutoDosing : Dop2Object
    {
    #region Constructor
    public GLOBAL_PS_AutoDosing(byte[] data) : base(data)
        {
        }
    #endregion

    #region Public Memvers
    public override int GetObjectId()
        {
        // ID 0xA5 belongs to this flat layout. The context variant uses its own ID.
        return 0x000000A5;
        }
    #endregion

    #region Properties

    /// <summary>Can be calculated by the appliance (e.g. with the correct container configuration). The iteration description defines the container specifics (e.g. weight in gram per "1" dose).  (ID: 1 in M2Mv2). </summary>
    public Dop2_AU8 ContainerField
        {
        // The container is kept as a raw byte array. Its meaning per iteration comes from the
        // protocol description, not from this class.
        get { return Attributes[1] as Dop2_AU8; }
        set { Attributes[1] = value; }
        }
    /// <summary>Correct dose of laundy detergent.  Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public bool NoLaundryDetergentField
        {
        // Attribute 2 must be a Dop2_Bool. Otherwise this getter throws.
        get { return (Attributes[2] as Dop2_Bool).GetData(); }
        set { (Attributes[2] as Dop2_Bool).SetData(value); }
        }
    /// <summary>Correct dose of fabric conditioner.  Default value is false. Can be changed by user.  (ID: 3 in M2Mv2). </summary>
    public bool NoFabricConditionerField
        {
        get { return (Attributes[3] as Dop2_Bool).GetData(); }
        set { (Attributes[3] as Dop2_Bool).SetData(value); }
        }
    /// <summary>Correct dose of additives.  Default value is false. Can be changed by user.  (ID: 4 in M2Mv2). </summary>
    public bool NoAdditiveField
        {
        get { return (Attributes[4] as Dop2_Bool).GetData(); }
        set { (Attributes[4] as Dop2_Bool).SetData(value); }
        }

    #endregion
    }
}
