/*
 * Exposes a DOP2 object with id 121 as four flags at indexes 1 to 4. Every index is mapped to
 * GLOBAL_GenericParameterValueBool, so each getter goes through GetObject and each setter replaces
 * the wrapper in its slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    public class GLOBAL_PS_ContextExtrasDW : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_ContextExtrasDW(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) } })
        {
        }

        public override int GetObjectId()
        {
            // A constant; every instance reports 121.
            return 121;
        }

        // Attribute[1]
        public GLOBAL_GenericParameterValueBool ExpressField
        {
            get
            {
                // The cast matches the map entry for index 1, as it does at indexes 2 to 4; a
                // change to one of these types has to be made in both the map and the getter.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(1);
            }

            set
            {
                // Stores the given wrapper at index 1 in place of the old one instead of changing
                // the old wrapper's value.
                this.Attributes[1] = value;
            }
        }

        // Attribute[2]
        public GLOBAL_GenericParameterValueBool HotZoneField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(2);
            }

            set
            {
                this.Attributes[2] = value;
            }
        }

        // Attribute[3]
        public GLOBAL_GenericParameterValueBool CleanField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(3);
            }

            set
            {
                this.Attributes[3] = value;
            }
        }

        // Attribute[4]
        public GLOBAL_GenericParameterValueBool DryField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(4);
            }

            set
            {
                // Index 4 is the last index in the map and the last property of the class.
                this.Attributes[4] = value;
            }
        }
    }
}
