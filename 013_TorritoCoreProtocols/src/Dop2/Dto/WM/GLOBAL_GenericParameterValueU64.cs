/*
 * Exposes attribute slots 1 to 6 of an object built from a byte array by the Dop2Object base. The
 * layout is the request mask, then 64-bit minimum, maximum, current value and step size, then the
 * interpretation enum. Each property casts its slot to the expected wrapper and reads or writes
 * through it. The class applies no rule linking the range, step and value.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueU64 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU64(byte[] data) : base(data) { }

		/// <summary>
		/// Returns the constant 1555, distinct among the identifiers shown.
		/// </summary>
		public override int GetObjectId()
		{
			return 1555;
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
        /// The bounds take any ulong from 0 to 18446744073709551615, and the setters do not compare
        /// them with each other or with the current value.
        /// </summary>
        public ulong MinField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[2]).SetData(value); }
        }

        public ulong MaxField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[3]).SetData(value); }
        }

        public ulong CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[4]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[4]).SetData(value); }
        }

        /// <summary>
        /// The step size sits in slot 5 and is written as given, including 0.
        /// </summary>
        public ulong StepSizeField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[5]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U64)Attributes[5]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The enum is produced by an unchecked cast from slot 6, so numbers with no named
            // member come back unnamed.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[6]).SetValue((int)value); }
        }
        #endregion
    }
}
