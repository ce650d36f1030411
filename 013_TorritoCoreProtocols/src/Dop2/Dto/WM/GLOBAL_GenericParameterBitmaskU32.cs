/*
 * Gives typed access to a decoded object built from a byte array by the Dop2Object base. It has
 * the same four-slot layout as the 16-bit bitmask class: request mask in slot 1, supported bits
 * and current value in slots 2 and 3, interpretation enum in slot 4. Here slots 2 and 3 are read
 * and written as 32-bit unsigned values through their attribute wrappers.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterBitmaskU32 : Dop2Object
    {
        public GLOBAL_GenericParameterBitmaskU32(byte[] data) : base(data) { }

		/// <summary>
		/// Returns the constant 1559, which is distinct among the generic parameter classes shown.
		/// </summary>
		public override int GetObjectId()
		{
			return 1559;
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
        /// Both bitmask properties use the full uint range, 0 to 4294967295. Neither setter
        /// constrains the other, so the current value may have bits set that the supported bits do
        /// not.
        /// </summary>
        public uint SupportedBitsField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[2]).SetData(value); }
        }

        public uint CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[3]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The number is cast straight to the enum, so values outside its named members pass
            // through unchanged.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[4]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[4]).SetValue((int)value); }
        }
        #endregion
    }
}
