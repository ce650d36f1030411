/*
 * Gives typed access to three attribute slots of an object built from a byte array by the
 * Dop2Object base. Slot 1 is a one-byte request mask, slot 2 a 16-bit current value and slot 3 the
 * interpretation enum. Each getter reads through the slot's wrapper, and each setter writes
 * through the same wrapper.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueReadOnlyU16 : Dop2Object
    {
        public GLOBAL_GenericParameterValueReadOnlyU16(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 233 on every call, unique among the identifiers in these classes.
		/// </summary>
		public override int GetObjectId()
		{
			return 233;
		}

        #region Init Status Fields

        #endregion
                #region Properties
        public byte RequestMaskField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).SetData(value); }
        }

        /// <summary>
        /// The value spans 0 to 65535 and goes through the Dop2_U16 wrapper in slot 2. A slot
        /// holding another wrapper type throws InvalidCastException.
        /// </summary>
        public ushort CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[2]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The slot's whole number is cast to the enum unchecked; numbers without a named
            // member come back unnamed.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).SetValue((int)value); }
        }
        #endregion
    }
}
