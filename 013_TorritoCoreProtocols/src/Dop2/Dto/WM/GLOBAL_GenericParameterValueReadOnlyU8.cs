/*
 * Exposes three attribute slots of an object built from a byte array by the Dop2Object base: the
 * request mask, an 8-bit current value and the interpretation enum. Both byte properties go
 * through Dop2_U8 wrappers. The enum is converted to and from int around an IWholeNumber wrapper,
 * so its getter and setter share one numeric slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueReadOnlyU8 : Dop2Object
    {
        public GLOBAL_GenericParameterValueReadOnlyU8(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 231; it differs from the 233 of the 16-bit read-only class and from the other
		/// identifiers shown.
		/// </summary>
		public override int GetObjectId()
		{
			return 231;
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
        /// The current value is one byte, 0 to 255, and is read and written through the wrapper in
        /// slot 2.
        /// </summary>
        public byte CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The number is cast to the enum without a range check, so unknown values are returned
            // as unnamed members.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).SetValue((int)value); }
        }
        #endregion
    }
}
