/*
 * Wraps a parsed object whose attributes are mostly other parsed objects rather than plain values.
 * The constructor passes the raw bytes to Dop2Object along with a map from attribute number to
 * .NET type. Each property reads its slot back through GetObject using that same number and casts
 * the result to the type the map names. Setters put the given object straight into Attributes and
 * replace whatever the slot held, so a caller swaps a whole nested object instead of editing one
 * value inside it. The map lists 1 to 3 and 5 to 16; number 4 has no map entry and no property.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    /// <summary>
    /// Each property's slot number and cast type match that number's entry in the constructor's
    /// map. Changing one side without the other breaks that pairing.
    /// </summary>
    public class GLOBAL_PS_ContextParaWM : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_ContextParaWM(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueArrayU64Ext) }, { 2, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 3, typeof(GLOBAL_GenericParameterValueArrayU8Ext) }, { 5, typeof(GLOBAL_GenericParameterValueArrayU8Ext) }, { 6, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 7, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 8, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 9, typeof(GLOBAL_GenericParameterBitmaskU32) }, { 10, typeof(GLOBAL_GenericParameterBitmaskU32) }, { 11, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 12, typeof(GLOBAL_GenericParameterValueBool) }, { 13, typeof(GLOBAL_GenericParameterValueBool) }, { 14, typeof(GLOBAL_GenericParameterValueU8) }, { 15, typeof(GLOBAL_PS_ContextAutoDosing) }, { 16, typeof(GLOBAL_PS_ContextExtrasWM) } })
        {
        }

    	
        /// <summary>
        /// Returns the constant 102 for this class, whatever bytes were passed to the constructor.
        /// </summary>
        public override int GetObjectId()
		{
			return 102;	
		}

        /// <summary>
        /// Slot 1 is the only 64-bit array type in the map. The setter stores the reference it is
        /// given in Attributes[1] and does not copy anything from the object that was there before.
        /// </summary>
        public GLOBAL_GenericParameterValueArrayU64Ext DelayedStartField {
            get {
                return (GLOBAL_GenericParameterValueArrayU64Ext)GetObject(1);
            }
            set {
                Attributes[1] = value;
            }
        }

        
        /// <summary>
        /// Slot 2 holds an 8-bit bitmask object, unlike slots 9 and 10, which use the 32-bit
        /// bitmask type.
        /// </summary>
        public GLOBAL_GenericParameterBitmaskU8 DelayedStartModeField {
            get {
                return (GLOBAL_GenericParameterBitmaskU8)GetObject(2);
            }
            set {
                Attributes[2] = value;
            }
        }

        
        ///<summary>
        ///Temperature List
        ///</summary>
        public GLOBAL_GenericParameterValueArrayU8Ext TemperaturesField {
            get {
                // Slots 3 and 5 share the U8Ext array type, so an object read from one can be
                // assigned to the other without a cast error; only the slot number tells them
                // apart.
                return (GLOBAL_GenericParameterValueArrayU8Ext)GetObject(3);
            }
            set {
                Attributes[3] = value;
            }
        }


        ///<summary>
        ///Spin speed List
        ///</summary>
        public GLOBAL_GenericParameterValueArrayU8Ext SpinSpeedsField {
            get {
                // Reads slot 5, not 4; the numbering skips a value here.
                return (GLOBAL_GenericParameterValueArrayU8Ext)GetObject(5);
            }
            set {
                Attributes[5] = value;
            }
        }


        ///<summary>
        ///Soiling Degree List
        ///</summary>
        public GLOBAL_GenericParameterValueArrayU8 SoilingDegreesField {
            get {
                // Slots 6, 7, 8 and 11 all use the plain U8 array type, not the Ext variant used
                // by slots 3 and 5.
                return (GLOBAL_GenericParameterValueArrayU8)GetObject(6);
            }
            set {
                Attributes[6] = value;
            }
        }


        ///<summary>
        ///Master care Option List
        ///</summary>
        public GLOBAL_GenericParameterValueArrayU8 MasterCareOptionsField {
            get {
                return (GLOBAL_GenericParameterValueArrayU8)GetObject(7);
            }
            set {
                Attributes[7] = value;
            }
        }


        ///<summary>
        ///Cap Lists
        ///</summary>
        public GLOBAL_GenericParameterValueArrayU8 CapsField {
            get {
                return (GLOBAL_GenericParameterValueArrayU8)GetObject(8);
            }
            set {
                Attributes[8] = value;
            }
        }


        ///<summary>
        ///Stains field with selectiion
        ///</summary>
        public GLOBAL_GenericParameterBitmaskU32 StainsSelectionField {
            get {
                // Slots 9 and 10 share the 32-bit bitmask type, so only the number separates these
                // two properties.
                return (GLOBAL_GenericParameterBitmaskU32)GetObject(9);
            }
            set {
                Attributes[9] = value;
            }
        }


        ///<summary>
        ///Program Assistent
        ///</summary>
        public GLOBAL_GenericParameterBitmaskU32 ProgramAssistantField {
            get {
                return (GLOBAL_GenericParameterBitmaskU32)GetObject(10);
            }
            set {
                Attributes[10] = value;
            }
        }


        ///<summary>
        ///Preaparation Spin Level List
        ///</summary>
        public GLOBAL_GenericParameterValueArrayU8 PreaparationSpinLevelField {
            get {
                return (GLOBAL_GenericParameterValueArrayU8)GetObject(11);
            }
            set {
                Attributes[11] = value;
            }
        }


        public GLOBAL_GenericParameterValueBool PowerwashField {
            get {
                // Slots 12 and 13 are both single boolean value objects. The getter returns the
                // wrapper object, not a bool, so callers read the flag through that object.
                return (GLOBAL_GenericParameterValueBool)GetObject(12);
            }
            set {
                Attributes[12] = value;
            }
        }


        public GLOBAL_GenericParameterValueBool EcoFeedbackField {
            get {
                return (GLOBAL_GenericParameterValueBool)GetObject(13);
            }
            set {
                Attributes[13] = value;
            }
        }


        public GLOBAL_GenericParameterValueU8 SpinDurationField {
            get {
                // Slot 14 is a single U8 value object, the only scalar number among these slots.
                return (GLOBAL_GenericParameterValueU8)GetObject(14);
            }
            set {
                Attributes[14] = value;
            }
        }


        public GLOBAL_PS_ContextAutoDosing AutoDosingField {
            get {
                // Slots 15 and 16 hold further context objects rather than generic parameter
                // types, so these two properties reach one level deeper into the nested structure.
                return (GLOBAL_PS_ContextAutoDosing)GetObject(15);
            }
            set {
                Attributes[15] = value;
            }
        }


        public GLOBAL_PS_ContextExtrasWM ExtrasField {
            get {
                return (GLOBAL_PS_ContextExtrasWM)GetObject(16);
            }
            set {
                Attributes[16] = value;
            }
        }
    }
}
