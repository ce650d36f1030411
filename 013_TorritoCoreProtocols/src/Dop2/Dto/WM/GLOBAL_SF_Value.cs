/*
 * Exposes a value object whose id and value interpretation are enum-coded numbers, and whose
 * current, min, max and default values are signed 16-bit numbers. It also has a byte in slot 2 and
 * a ushort in slot 8. Unlike the other parameter classes, it supplies its object id and unit
 * through static methods that return text. The properties work the same way as elsewhere: the
 * Dop2Object base fills Attributes, and each property casts slots 1 to 8 to their wrappers.
 */
using Torrito.Core.Protocols.Utils;


namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    //-------------------------------------------------------------------

    public class GLOBAL_SF_Value : Dop2Object
    {
        /// <summary>
        /// Because it is static and declared with new, this method is called on the class itself,
        /// not through an instance, and returns the id as a string rather than an int.
        /// </summary>
        public static new string GetObjectId()
        {
            return "105";
        }

        /// <summary>
        /// Also static, so a call through an instance typed as Dop2Object does not reach this
        /// method.
        /// </summary>
        public static new string GetUnit()
        {
            return "2";
        }

        public GLOBAL_SF_Value(byte[] data) : base(data) { }


        public EnumDefinitions.GLOBAL_EnumSfId IdField
        {
            // Slot 1 is read as a whole number and cast to the enum without a range check.
            get { return (EnumDefinitions.GLOBAL_EnumSfId)((IWholeNumber)Attributes[1]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }
        public byte ValidityField

        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }
            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get { return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }
        public short CurrentValueField
        {
            // Slots 4 to 7 hold shorts from -32768 to 32767. The class never checks current or
            // default against min and max.
            get { return ((Dop2_S16)Attributes[4]).GetData(); }
            set { ((Dop2_S16)Attributes[4]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public short MinField
        {
            get { return ((Dop2_S16)Attributes[5]).GetData(); }
            set { ((Dop2_S16)Attributes[5]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public short MaxField
        {
            get { return ((Dop2_S16)Attributes[6]).GetData(); }
            set { ((Dop2_S16)Attributes[6]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public short DefaultField
        {
            get { return ((Dop2_S16)Attributes[7]).GetData(); }
            set { ((Dop2_S16)Attributes[7]).SetData(value); }
        }
        //-------------------------------------------------------------------
        public ushort ListRefField
        {
            // Slot 8 is kept as a plain ushort, and this class does not resolve it into anything
            // else.
            get { return ((Dop2_U16)Attributes[8]).GetData(); }
            set { ((Dop2_U16)Attributes[8]).SetData(value); }
        }

    };

}
