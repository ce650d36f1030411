/*
 * Exposes a DOP2 object with id 115 as sixteen flags at indexes 1 to 16. Every index is mapped to
 * GLOBAL_GenericParameterValueBool, so each getter returns the wrapper object from GetObject, and
 * each setter puts a new wrapper into its slot rather than changing the one already there. Adding
 * an index means adding it to the constructor map and giving it a getter that casts to the same
 * type.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    /// <summary>
    /// No index in this class is read straight from Attributes, because the map covers all sixteen
    /// properties.
    /// </summary>
    public class GLOBAL_PS_ContextExtrasWM : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_ContextExtrasWM(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueBool) }, { 2, typeof(GLOBAL_GenericParameterValueBool) }, { 3, typeof(GLOBAL_GenericParameterValueBool) }, { 4, typeof(GLOBAL_GenericParameterValueBool) }, { 5, typeof(GLOBAL_GenericParameterValueBool) }, { 6, typeof(GLOBAL_GenericParameterValueBool) }, { 7, typeof(GLOBAL_GenericParameterValueBool) }, { 8, typeof(GLOBAL_GenericParameterValueBool) }, { 9, typeof(GLOBAL_GenericParameterValueBool) }, { 10, typeof(GLOBAL_GenericParameterValueBool) }, { 11, typeof(GLOBAL_GenericParameterValueBool) }, { 12, typeof(GLOBAL_GenericParameterValueBool) }, { 13, typeof(GLOBAL_GenericParameterValueBool) }, { 14, typeof(GLOBAL_GenericParameterValueBool) }, { 15, typeof(GLOBAL_GenericParameterValueBool) }, { 16, typeof(GLOBAL_GenericParameterValueBool) } })
        {
        }

        public override int GetObjectId()
        {
            // A constant; every instance reports 115.
            return 115;
        }

        // Attribute[1]
        public GLOBAL_GenericParameterValueBool QuickField
        {
            get
            {
                // Index 1 is read through GetObject and cast to the type mapped for it; the getter
                // and the map entry must name the same type.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(1);
            }

            set
            {
                // Stores the given wrapper at index 1; a wrapper fetched earlier from the getter
                // is no longer the one this instance holds.
                this.Attributes[1] = value;
            }
        }

        // Attribute[2]
        public GLOBAL_GenericParameterValueBool SingleWashField
        {
            get
            {
                // Index 2 follows the same mapped read as index 1.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(2);
            }

            set
            {
                this.Attributes[2] = value;
            }
        }

        // Attribute[3]
        public GLOBAL_GenericParameterValueBool WaterPlusField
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
        public GLOBAL_GenericParameterValueBool RinsingPlusField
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
        public GLOBAL_GenericParameterValueBool PreWashField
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
        public GLOBAL_GenericParameterValueBool SoakField
        {
            get
            {
                // Index 6 is mapped to the same bool wrapper.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(6);
            }

            set
            {
                this.Attributes[6] = value;
            }
        }

        // Attribute[7]
        public GLOBAL_GenericParameterValueBool RinseHoldField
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
        public GLOBAL_GenericParameterValueBool ExtraQuietField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(8);
            }

            set
            {
                this.Attributes[8] = value;
            }
        }

        // Attribute[9]
        public GLOBAL_GenericParameterValueBool SteamSmoothingField
        {
            get
            {
                // Index 9 is mapped to the same bool wrapper.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(9);
            }

            set
            {
                this.Attributes[9] = value;
            }
        }

        // Attribute[10]
        public GLOBAL_GenericParameterValueBool PreRinseField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(10);
            }

            set
            {
                this.Attributes[10] = value;
            }
        }

        // Attribute[11]
        public GLOBAL_GenericParameterValueBool MicrofibreField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(11);
            }

            set
            {
                this.Attributes[11] = value;
            }
        }

        // Attribute[12]
        public GLOBAL_GenericParameterValueBool GentleField
        {
            get
            {
                // GentleField sits at index 12 here but at index 1 in GLOBAL_PS_ContextExtrasTD,
                // so code shared between the two classes cannot use one index for both.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(12);
            }

            set
            {
                this.Attributes[12] = value;
            }
        }

        // Attribute[13]
        public GLOBAL_GenericParameterValueBool AllergoWashField
        {
            get
            {
                return (GLOBAL_GenericParameterValueBool)this.GetObject(13);
            }

            set
            {
                this.Attributes[13] = value;
            }
        }

        // Attribute[14]
        public GLOBAL_GenericParameterValueBool EcoField
        {
            get
            {
                // EcoField sits at index 14 here but at index 6 in GLOBAL_PS_ContextExtrasTD.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(14);
            }

            set
            {
                this.Attributes[14] = value;
            }
        }

        // Attribute[15]
        public GLOBAL_GenericParameterValueBool IntensiveField
        {
            get
            {
                // Index 15 is mapped like all the others.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(15);
            }

            set
            {
                this.Attributes[15] = value;
            }
        }

        // Attribute[16]
        public GLOBAL_GenericParameterValueBool StarchHoldField
        {
            get
            {
                // Index 16 is the highest index in the map and the last property of the class.
                return (GLOBAL_GenericParameterValueBool)this.GetObject(16);
            }

            set
            {
                this.Attributes[16] = value;
            }
        }
    }
}
