using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
/// <summary>
/// Washing machine extras, object 0x73. It holds 15 boolean parameter objects under IDs 1 to 15.
/// </summary>
public class GLOBAL_PS_ContextExtrasWM : Dop2Object
    {
    /// <summary>
    /// Parses the bytes; the nested objects are built as their own types.
    /// </summary>
    public GLOBAL_PS_ContextExtrasWM(byte[] data)
        : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) }, { 5, typeof(GLOBAL_GenericParameterValueBool) }, { 6, typeof(GLOBAL_GenericParameterValueBool) }, { 7, typeof(GLOBAL_GenericParameterValueBool) }, { 8, typeof(GLOBAL_GenericParameterValueBool) }, { 9, typeof(GLOBAL_GenericParameterValueBool) }, { 10, typeof(GLOBAL_GenericParameterValueBool) }, { 11, typeof(GLOBAL_GenericParameterValueBool) }, { 12, typeof(GLOBAL_GenericParameterValueBool) }, { 13, typeof(GLOBAL_GenericParameterValueBool) }, { 14, typeof(GLOBAL_GenericParameterValueBool) }, { 15, typeof(GLOBAL_GenericParameterValueBool) } })
    {
    }

    #region Public Memvers
    public override int GetObjectId()
        {
        return 0x00000073;
        }
    #endregion

    #region Properties

    /// <summary>Decrease of run time for a total reduction in wash time of 30%, for a fast cycle on low load sizes.  Default value is false. Can be changed by user.  (ID: 1 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool QuickField
        {
        // Each setter replaces the stored parameter object outright. Assigning null removes the
        // value that a later getter would return.
        get { return GetObject(1) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[1] = value; }
        }
    /// <summary>In a second wash the laundry is washed a second time to remove additional stains.  Default value is false. Can be changed by user.  (ID: 2 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool SingleWashField
        {
        get { return GetObject(2) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[2] = value; }
        }
    /// <summary>Extra water is used in in the wash cycle stage to help rinsing away detergent, dirt and dust.  Default value is false. Can be changed by user.  (ID: 3 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool WaterPlusField
        {
        get { return GetObject(3) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[3] = value; }
        }
    /// <summary>Additional rinse at higher spin speeds for better dust removal and rinse efficiency.  Default value is false. Can be changed by user.  (ID: 4 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool RinsingPlusField
        {
        get { return GetObject(4) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[4] = value; }
        }
    /// <summary>For very dirty heavily soiled laundry. Used for stain removal.  Default value is false. Can be changed by user.  (ID: 5 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool PreWashField
        {
        get { return GetObject(5) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[5] = value; }
        }
    /// <summary>Soaking facilitates removal of stubborn stains.  Default value is false. Can be changed by user.  (ID: 6 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool SoakField
        {
        get { return GetObject(6) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[6] = value; }
        }
    /// <summary>Allows the laundry to be left in the final rinse waiting for further action.  Default value is false. Can be changed by user.  (ID: 7 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool RinseHoldField
        {
        get { return GetObject(7) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[7] = value; }
        }
    /// <summary>To reduce noise while washing during the night. Extra control on acoustic emissions.  Default value is false. Can be changed by user.  (ID: 8 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool ExtraQuietField
        {
        get { return GetObject(8) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[8] = value; }
        }
    /// <summary>Ironing assistant to add steam during the entire spinning part, for wrinkle-free laundry at the same time.  Default value is false. Can be changed by user.  (ID: 9 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool SteamSmoothingField
        {
        get { return GetObject(9) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[9] = value; }
        }
    /// <summary>Preventing a build-up of detergent in the air trap and removing residue of fibre softener channels.  Default value is false. Can be changed by user.  (ID: 10 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool PreRinseField
        {
        get { return GetObject(10) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[10] = value; }
        }
    /// <summary>Microfibre ultra-fine fibres of polyamide (nylon) for cleaning textiles. For glass, walls and floors, in addition to laundry.  Default value is false. Can be changed by user.  (ID: 11 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool MicrofibreField
        {
        get { return GetObject(11) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[11] = value; }
        }
    /// <summary>Rotation without pauses. Slow, even movement.  Default value is false. Can be changed by user.  (ID: 12 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool GentleField
        {
        // GentleField is ID 12 here, but ID 1 in the dryer extras.
        get { return GetObject(12) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[12] = value; }
        }
    /// <summary>Program for customers who suffer from allergies. With permanent high water level for thorough cleaning.  Default value is false. Can be changed by user.  (ID: 13 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool AllergoWashField
        {
        get { return GetObject(13) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[13] = value; }
        }
    /// <summary>Used to select new characteristics of the wash program. The wash program will have less overall energy consumption.  Default value is false. Can be changed by user.  (ID: 14 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool EcoField
        {
        // Eco is ID 14 here, but ID 6 in the dryer extras.
        get { return GetObject(14) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[14] = value; }
        }
    /// <summary>Maximum water consumption (+ approx. 2/3). For textiles with a high flax and cotton content.  Default value is false. Can be changed by user.  (ID: 15 in M2Mv2). </summary>
    public GLOBAL_GenericParameterValueBool IntensiveField
        {
        get { return GetObject(15) as GLOBAL_GenericParameterValueBool; }
        set { Attributes[15] = value; }
        }

    #endregion
    }
}
