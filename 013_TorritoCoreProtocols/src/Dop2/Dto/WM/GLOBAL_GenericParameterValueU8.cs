/*
 * Wraps a byte array in a Dop2Object and exposes six attribute slots as typed properties. The
 * request mask and the minimum, maximum, current value and step size are all single bytes read
 * through Dop2_U8 wrappers, followed by the interpretation enum. Setters write through the
 * existing wrappers and apply no range checks between properties.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueU8 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU8(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 1552 on every call, a value no other class shown uses.
		/// </summary>
		public override int GetObjectId()
		{
			return 1552;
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
        /// Min and Max each hold 0 to 255 and are stored independently. For example, Min 200 with
        /// Max 100 is accepted without complaint.
        /// </summary>
        public byte MinField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).SetData(value); }
        }

        public byte MaxField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[3]).SetData(value); }
        }

        public byte CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[4]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[4]).SetData(value); }
        }

        /// <summary>
        /// The step size is kept in its own slot and is not applied to the current value by this
        /// class.
        /// </summary>
        public byte StepSizeField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[5]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[5]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // Slot 6 is read as a whole number and cast to the enum without validation, so unknown
            // values pass through unnamed.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).SetValue((int)value); }
        }
        #endregion
    }
}
