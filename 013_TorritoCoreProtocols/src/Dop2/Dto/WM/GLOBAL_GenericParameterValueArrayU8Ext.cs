/*
 * Exposes typed properties over attribute slots 1 to 7 of a decoded object built from a byte array
 * by the Dop2Object base. Four one-byte scalars come first, read and written through their
 * wrappers, followed by two byte-array wrappers and the interpretation enum. The array properties
 * return and replace the wrapper objects themselves instead of copying values, so callers share
 * this object's array data.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    #region

    using Torrito.Core.Protocols.Utils;
    using EnumDefinitions;

    #endregion

    public class GLOBAL_GenericParameterValueArrayU8Ext : Dop2Object
    {
        public GLOBAL_GenericParameterValueArrayU8Ext(byte[] data) : base(data) { }

		/// <summary>
		/// Returns 112 on every call; no other class shown returns that value.
		/// </summary>
		public override int GetObjectId()
		{
			return 112;
		}

        #region Init Status Fields

        #endregion
                #region Properties
        public byte RequestMaskField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[1]).SetData(value); }
        }

        public byte CurrentValueField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[2]).SetData(value); }
        }

        /// <summary>
        /// This byte is stored in its own slot, separate from CurrentValue in slot 2, and neither
        /// setter touches the other.
        /// </summary>
        public byte CurrentValueInfoField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[3]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[3]).SetData(value); }
        }

        /// <summary>
        /// The count, 0 to 255, is stored separately from both arrays; assigning either array
        /// leaves it unchanged.
        /// </summary>
        public byte NumOfElementsField
        {
            get { return ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[4]).GetData(); }
            set { ((Torrito.Core.Protocols.Utils.Dop2_U8)Attributes[4]).SetData(value); }
        }

        /// <summary>
        /// The getter exposes the wrapper in slot 5 by reference, and the setter overwrites the
        /// slot with a new wrapper.
        /// </summary>
        public Torrito.Core.Protocols.Utils.Dop2_AU8 ParameterArrayField
        {
            get { return (Torrito.Core.Protocols.Utils.Dop2_AU8)Attributes[5]; }
            set { Attributes[5] = value; }
        }

        /// <summary>
        /// This second byte array in slot 6 is independent of ParameterArrayField; the class does
        /// not keep their lengths equal.
        /// </summary>
        public Torrito.Core.Protocols.Utils.Dop2_AU8 ValueInfoField
        {
            get { return (Torrito.Core.Protocols.Utils.Dop2_AU8)Attributes[6]; }
            set { Attributes[6] = value; }
        }

        public GLOBAL_EnumValueInterpretation IntTypeField
        {
            // The enum in slot 7 is cast from the wrapper's whole number, so undefined values pass
            // through without an exception.
            get { return (GLOBAL_EnumValueInterpretation)((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[7]).GetWholeNumber(); }
            set { ((Torrito.Core.Protocols.Utils.IWholeNumber)Attributes[7]).SetValue((int)value); }
        }
        #endregion
    }
}
