/*
 * Exposes a decoded object built from a byte array by the Dop2Object base, spread over attribute
 * slots 1 to 8. The scalar properties cover the request mask, the 64-bit bounds and current value,
 * an element count and the interpretation enum. Their getters and setters go through typed
 * wrappers that stay in their slots. The two array properties instead hand out the wrapper object
 * itself, and their setters replace the whole slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueArrayU64Ext : Dop2Object
    {
        public GLOBAL_GenericParameterValueArrayU64Ext(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 201 every time; the number is unique among the classes shown here.
		/// </summary>
		public override int GetObjectId()
		{
			return 201;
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
        /// Min, Max and CurrentValue are stored separately; the setters do not compare them, so
        /// writing Min above Max is accepted as is.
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
        /// The count is a single byte, 0 to 255, and is kept apart from the array in slot 6.
        /// Changing one does not update the other.
        /// </summary>
        public byte NumberOfElementsField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[5]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[5]).SetData(value); }
        }

        /// <summary>
        /// The getter returns the slot's wrapper itself, so changes made through it alter this
        /// object's data. The setter swaps in a new wrapper reference instead of calling SetData.
        /// </summary>
        public Torrito.Core.Protocols.Utils.Dop2_AU64 ParameterArrayField
        {
            get { return (Torrito.Core.Protocols.Utils.Dop2_AU64)Attributes[6]; }
            set { Attributes[6] = value; }
        }

        /// <summary>
        /// This byte array in slot 7 sits beside the 64-bit array in slot 6; neither property reads
        /// or adjusts the other.
        /// </summary>
        public Torrito.Core.Protocols.Utils.Dop2_AU8 ParameterArrayExtField
        {
            get { return (Torrito.Core.Protocols.Utils.Dop2_AU8)Attributes[7]; }
            set { Attributes[7] = value; }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The interpretation enum sits in slot 8, after both arrays. A number with no named
            // enum member is returned as an unnamed value rather than rejected.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[8]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[8]).SetValue((int)value); }
        }
        #endregion
    }
}
