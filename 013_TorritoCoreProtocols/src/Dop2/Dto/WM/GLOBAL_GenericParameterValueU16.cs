/*
 * Wraps a byte array in a Dop2Object and exposes attribute slots 1 to 6 as typed properties. After
 * the request mask come four 16-bit values (minimum, maximum, current value and step size), then
 * the interpretation enum. Each property casts its slot to the expected wrapper and reads or
 * writes through it, with no checks between properties. A mismatched wrapper type in any slot
 * throws on the cast.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueU16 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU16(byte[] data) : base(data) { }

		/// <summary>
		/// Returns the fixed identifier 1553, distinct from those of the other classes here.
		/// </summary>
		public override int GetObjectId()
		{
			return 1553;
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
        /// Min, Max, CurrentValue and StepSize each sit in their own slot. The setters store any
        /// value from 0 to 65535 without comparing it to the others, so a current value of 70 with
        /// Min 0, Max 50 is kept as given.
        /// </summary>
        public ushort MinField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[2]).SetData(value); }
        }

        public ushort MaxField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[3]).SetData(value); }
        }

        public ushort CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[4]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[4]).SetData(value); }
        }

        /// <summary>
        /// A step size of 0 is stored like any other value; nothing in this class relates it to the
        /// range.
        /// </summary>
        public ushort StepSizeField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[5]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U16)Attributes[5]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The enum in slot 6 is cast from the wrapper's whole number, so values without a
            // named member are returned unnamed.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).SetValue((int)value); }
        }
        #endregion
    }
}
