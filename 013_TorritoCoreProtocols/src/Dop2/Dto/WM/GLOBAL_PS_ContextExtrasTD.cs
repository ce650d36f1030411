/*
 * Exposes a DOP2 object with id 116 as eight flags at indexes 1 to 8. Every index is mapped to
 * GLOBAL_GenericParameterValueBool, so reads go through GetObject and come back as wrapper
 * objects, and writes replace the wrapper at that index.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    /// <summary>
    /// Flag names here overlap with GLOBAL_PS_ContextExtrasWM but sit at other indexes. For
    /// example, GentleField is index 1 here and 12 there, and EcoField is index 6 here and 14
    /// there.
    /// </summary>
    public class GLOBAL_PS_ContextExtrasTD : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_ContextExtrasTD(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) }, { 5, typeof(GLOBAL_GenericParameterValueBool) }, { 6, typeof(GLOBAL_GenericParameterValueBool) }, { 7, typeof(GLOBAL_GenericParameterValueBool) }, { 8, typeof(GLOBAL_GenericParameterValueBool) } })
        {
        }

        public override int GetObjectId()
        {
            // A constant; every instance reports 116.
            return 116;
        }

        // Attribute[1]
        public GLOBAL_GenericParameterValueBool GentleField
        {
            get
            {
                // Casts to the type the constructor map gives for index 1; the getter and the map
                // entry must name the same type.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(1);
            }

            set
            {
                // Replaces the wrapper at index 1 with the given instance instead of changing the
                // old wrapper's value.
                this.Attributes[1] = value;
            }
        }

        // Attribute[2]
        public GLOBAL_GenericParameterValueBool ShortField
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
        public GLOBAL_GenericParameterValueBool RefreshField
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
        public GLOBAL_GenericParameterValueBool HygieneField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(4);
            }

            set
            {
                this.Attributes[4] = value;
            }
        }

        // Attribute[5]
        public GLOBAL_GenericParameterValueBool SingleDryField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(5);
            }

            set
            {
                this.Attributes[5] = value;
            }
        }

        // Attribute[6]
        public GLOBAL_GenericParameterValueBool EcoField
        {
            get
            {
                // Index 6 here; GLOBAL_PS_ContextExtrasWM keeps its EcoField at index 14.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(6);
            }

            set
            {
                this.Attributes[6] = value;
            }
        }

        // Attribute[7]
        public GLOBAL_GenericParameterValueBool AntiCreaseField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(7);
            }

            set
            {
                this.Attributes[7] = value;
            }
        }

        // Attribute[8]
        public GLOBAL_GenericParameterValueBool GentleSimpleField
        {
            get
            {
                // Index 8 is the last mapped index and the last property of the class.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(8);
            }

            set
            {
                this.Attributes[8] = value;
            }
        }
    }
}
