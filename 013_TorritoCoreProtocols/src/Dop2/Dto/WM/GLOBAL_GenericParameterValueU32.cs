/*
 * Gives typed access to six attribute slots of an object that the Dop2Object base builds from a
 * byte array. It has the same layout as the 16-bit value class, but the minimum, maximum, current
 * value and step size are 32-bit unsigned values. Every getter and setter goes through the slot's
 * wrapper, and no property checks another.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueU32 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU32(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 1554 every time; the number is unique among these classes.
		/// </summary>
		public override int GetObjectId()
		{
			return 1554;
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
        /// Each bound accepts the full uint range, 0 to 4294967295. The class does not keep Min
        /// below Max or the current value between them.
        /// </summary>
        public uint MinField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[2]).SetData(value); }
        }

        public uint MaxField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[3]).SetData(value); }
        }

        public uint CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[4]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[4]).SetData(value); }
        }

        /// <summary>
        /// The step size is stored independently; writing it does not adjust the current value or
        /// the bounds.
        /// </summary>
        public uint StepSizeField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[5]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U32)Attributes[5]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The whole number from slot 6 is cast to the enum unchecked, so an undefined value
            // does not throw.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).SetValue((int)value); }
        }
        #endregion
    }
}
