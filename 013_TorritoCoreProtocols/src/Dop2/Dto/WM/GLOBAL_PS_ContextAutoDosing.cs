/*
 * Exposes a DOP2 object with id 93 that carries the same three flag names as GLOBAL_PS_AutoDosing.
 * Here the flags at indexes 2 to 4 are mapped to GLOBAL_GenericParameterValueBool and come back as
 * nested objects through GetObject, not as plain bools. Indexes 1 and 5 are not in the map, so
 * they are cast straight from Attributes, and their setters replace the slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    public class GLOBAL_PS_ContextAutoDosing : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_ContextAutoDosing(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) } })
        {
        }

        public override int GetObjectId()
        {
            // A constant; every instance reports 93.
            return 93;
        }

        // Attribute[1]
        public Dop2_AStruct ContainerField
        {
            get
            {
                // Index 1 is a Dop2_AStruct here but a Dop2_AU8 in GLOBAL_PS_AutoDosing, although
                // both properties are named ContainerField.
                return (Dop2_AStruct)this.Attributes[1];
            }

            set
            {
                this.Attributes[1] = value;
            }
        }

        // Attribute[2]
        public GLOBAL_GenericParameterValueBool NoLaundryDetergentField
        {
            get
            {
                // Callers get the wrapper object, not a bool; GLOBAL_PS_AutoDosing returns a plain
                // bool for the same name.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(2);
            }

            set
            {
                // Puts the given wrapper at index 2 in place of the old one.
                this.Attributes[2] = value;
            }
        }

        // Attribute[3]
        public GLOBAL_GenericParameterValueBool NoFabricConditionerField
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
        public GLOBAL_GenericParameterValueBool NoAdditiveField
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
        public Dop2_AEnum NotAdjustableInfoField
        {
            get
            {
                // Index 5 is read raw as a Dop2_AEnum because the constructor map leaves it out.
                return (Dop2_AEnum)this.Attributes[5];
            }

            set
            {
                this.Attributes[5] = value;
            }
        }
    }
}
