/*
 * Wraps a byte array in a Dop2Object and reads or writes three attribute slots: a one-byte request
 * mask, a boolean current value and the interpretation enum. Each property casts its slot to the
 * expected wrapper and calls it. If a slot holds another wrapper type, the explicit cast throws
 * InvalidCastException.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueBool : Dop2Object
    {
        public GLOBAL_GenericParameterValueBool(byte[] data) : base(data) { }

		/// <summary>
		/// Returns the fixed value 1556, distinct among the classes shown.
		/// </summary>
		public override int GetObjectId()
		{
			return 1556;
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
        /// The boolean goes through a Dop2_Bool wrapper in slot 2; a different type in that slot
        /// makes the cast fail.
        /// </summary>
        public bool CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_Bool)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_Bool)Attributes[2]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The int from slot 3 is cast to the enum unchecked, so a value outside its members is
            // returned unnamed.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).SetValue((int)value); }
        }
        #endregion
    }
}
