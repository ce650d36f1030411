/*
 * Wraps a received byte array in an object whose attributes the Dop2Object base holds, and exposes
 * typed properties over attribute slots 1 to 4: a one-byte request mask, two 16-bit values and an
 * enum-typed value. Each getter casts its slot to the matching wrapper and reads it. Each setter
 * calls SetData on that same wrapper rather than replacing the slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterBitmaskU16 : Dop2Object
    {
        public GLOBAL_GenericParameterBitmaskU16(byte[] data) : base(data) { }

		/// <summary>
		/// Returns the fixed identifier 1558 on every call; no other class shown here uses that
		/// number.
		/// </summary>
		public override int GetObjectId()
		{
			return 1558;
		}

        #region Init Status Fields

        #endregion
                #region Properties
        public byte RequestMaskField
        {
            // If slot 1 holds a different wrapper type, this explicit cast throws
            // InvalidCastException.
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).SetData(value); }
        }

        public ushort SupportedBitsField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[2]).SetData(value); }
        }

        public ushort CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[3]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The wrapper's whole number is cast to the enum without a range check, so a number
            // with no named member comes back as an unnamed enum value instead of throwing.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[4]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[4]).SetValue((int)value); }
        }
        #endregion
    }
}
