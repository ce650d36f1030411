/*
 * Gives typed access to a decoded object that the Dop2Object base builds from a byte array, using
 * attribute slots 1 to 5. Slots 1 to 3 are single bytes read and written through their wrappers.
 * Slot 4 is an array wrapper that is exposed and replaced as a whole. Slot 5 holds the
 * interpretation enum, converted to and from int.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueArrayU8 : Dop2Object
    {
        public GLOBAL_GenericParameterValueArrayU8(byte[] data) : base(data) { }

		/// <summary>
		/// Returns the constant 1561, distinct from the other identifiers in these classes.
		/// </summary>
		public override int GetObjectId()
		{
			return 1561;
		}

        #region Init Status Fields

        #endregion
                #region Properties
        public byte RequestMaskField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).SetData(value); }
        }

        public byte CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).SetData(value); }
        }

        /// <summary>
        /// The element count lives in its own byte slot. Assigning a new array in slot 4 does not
        /// change it, and setting it does not resize the array.
        /// </summary>
        public byte NumOfElementsField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[3]).SetData(value); }
        }

        /// <summary>
        /// The getter hands back the wrapper stored in slot 4, so edits through it change this
        /// object. The setter stores the given reference in the slot.
        /// </summary>
        public Torrito.Core.Protocols.Utils.Dop2_AU8 ParameterArrayField
        {
            get { return (Torrito.Core.Protocols.Utils.Dop2_AU8)Attributes[4]; }
            set { Attributes[4] = value; }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // Slot 5 is read as a whole number and cast to the enum; C# does not check that the
            // number names a member.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[5]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[5]).SetValue((int)value); }
        }
        #endregion
    }
}
