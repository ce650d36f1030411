/*
 * Has the same three-slot layout as the plain boolean class: request mask in slot 1, boolean value
 * in slot 2, interpretation enum in slot 3. All are reached through typed wrappers over data the
 * Dop2Object base builds from a byte array. Every property here has both a getter and a setter
 * that writes through the wrapper.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueReadOnlyBool : Dop2Object
    {
        public GLOBAL_GenericParameterValueReadOnlyBool(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 230, which is what sets this class apart from the boolean class that returns
		/// 1556.
		/// </summary>
		public override int GetObjectId()
		{
			return 230;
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
        /// The value is read and written through the Dop2_Bool wrapper in slot 2. A mismatched
        /// wrapper type there throws on the cast.
        /// </summary>
        public bool CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_Bool)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_Bool)Attributes[2]).SetData(value); }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The whole number is cast to the enum without validation, so unknown values survive
            // as unnamed members.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[3]).SetValue((int)value); }
        }
        #endregion
    }
}
