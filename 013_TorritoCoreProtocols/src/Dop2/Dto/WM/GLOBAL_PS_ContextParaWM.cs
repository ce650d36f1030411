/*
 * Gives typed access to a parsed parameter object with eighteen mapped attributes: keys 1 to 3 and
 * 5 to 19. The constructor passes the bytes and the key-to-type map to the base class. Each getter
 * casts GetObject(n) to the mapped type, and each setter stores the given object into
 * Attributes[n]. Several types repeat across keys, such as the plain U8 array at 6, 7, 8 and 11,
 * so a wrong key in a property reads a different attribute of the same type without any cast
 * error.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_ContextParaWM : Dop2Object
    {
		/// <summary>
		/// Parses the bytes; the nested objects are built as their own types.
		/// </summary>
		public GLOBAL_PS_ContextParaWM(byte[] data)
		    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueArrayU64Ext) }, { 2, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 3, typeof(GLOBAL_GenericParameterValueArrayU8Ext) }, { 5, typeof(GLOBAL_GenericParameterValueArrayU8Ext) }, { 6, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 7, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 8, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 9, typeof(GLOBAL_GenericParameterBitmaskU32) }, { 10, typeof(GLOBAL_GenericParameterBitmaskU32) }, { 11, typeof(GLOBAL_GenericParameterValueArrayU8) }, { 12, typeof(GLOBAL_GenericParameterValueBool) }, { 13, typeof(GLOBAL_GenericParameterValueBool) }, { 14, typeof(GLOBAL_GenericParameterValueU8) }, { 15, typeof(GLOBAL_PS_ContextAutoDosing) }, { 16, typeof(GLOBAL_PS_ContextExtrasWM) }, { 17, typeof(GLOBAL_GenericParameterValueU16) }, { 18, typeof(GLOBAL_GenericParameterBitmaskAdjustableU32) }, { 19, typeof(GLOBAL_GenericParameterBitmaskAdjustableU32) } })
		{
		}

		public override int GetObjectId()
        {
            return 102;
        }
        public GLOBAL_GenericParameterValueArrayU64Ext DelayedStartField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU64Ext)this.GetObject(1);}
            set{ this.Attributes[1] = value;}
        }
        public GLOBAL_GenericParameterBitmaskU8 DelayedStartModeField
        {
            get{ return (GLOBAL_GenericParameterBitmaskU8)this.GetObject(2);}
            set{ this.Attributes[2] = value;}
        }
        /// <summary>
        /// Keys 3 and 5 share the Ext array type. Key 4 is absent from the map and has no property,
        /// so the properties jump from 3 to 5.
        /// </summary>
        public GLOBAL_GenericParameterValueArrayU8Ext TemperaturesField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU8Ext)this.GetObject(3);}
            set{ this.Attributes[3] = value;}
        }
        public GLOBAL_GenericParameterValueArrayU8Ext SpinSpeedsField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU8Ext)this.GetObject(5);}
            set{ this.Attributes[5] = value;}
        }
        public GLOBAL_GenericParameterValueArrayU8 SoilingDegreesField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU8)this.GetObject(6);}
            set{ this.Attributes[6] = value;}
        }
        public GLOBAL_GenericParameterValueArrayU8 MasterCareOptionsField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU8)this.GetObject(7);}
            set{ this.Attributes[7] = value;}
        }
        public GLOBAL_GenericParameterValueArrayU8 CapsField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU8)this.GetObject(8);}
            set{ this.Attributes[8] = value;}
        }
        /// <summary>
        /// Keys 9 and 10 are plain 32-bit bitmasks, while keys 18 and 19 near the end use the
        /// adjustable 32-bit bitmask type. These are separate attributes, and each setter writes
        /// only its own key.
        /// </summary>
        public GLOBAL_GenericParameterBitmaskU32 StainsSelectionDepricatedField
        {
            get{ return (GLOBAL_GenericParameterBitmaskU32)this.GetObject(9);}
            set{ this.Attributes[9] = value;}
        }
        public GLOBAL_GenericParameterBitmaskU32 ProgramAssistantDepricatedField
        {
            get{ return (GLOBAL_GenericParameterBitmaskU32)this.GetObject(10);}
            set{ this.Attributes[10] = value;}
        }
        public GLOBAL_GenericParameterValueArrayU8 PreaparationSpinLevelField
        {
            get{ return (GLOBAL_GenericParameterValueArrayU8)this.GetObject(11);}
            set{ this.Attributes[11] = value;}
        }
        /// <summary>
        /// Keys 12 and 13 are the only Bool value objects in this class.
        /// </summary>
        public GLOBAL_GenericParameterValueBool PowerwashField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(12);}
            set{ this.Attributes[12] = value;}
        }
        public GLOBAL_GenericParameterValueBool EcoFeedbackField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(13);}
            set{ this.Attributes[13] = value;}
        }
        public GLOBAL_GenericParameterValueU8 SpinDurationField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(14);}
            set{ this.Attributes[14] = value;}
        }
        /// <summary>
        /// Keys 15 and 16 are the only entries whose types are not GLOBAL_GenericParameter classes.
        /// </summary>
        public GLOBAL_PS_ContextAutoDosing AutoDosingField
        {
            get{ return (GLOBAL_PS_ContextAutoDosing)this.GetObject(15);}
            set{ this.Attributes[15] = value;}
        }
        public GLOBAL_PS_ContextExtrasWM ExtrasField
        {
            get{ return (GLOBAL_PS_ContextExtrasWM)this.GetObject(16);}
            set{ this.Attributes[16] = value;}
        }
        /// <summary>
        /// Key 17 is a single U16 value, unlike the array types used for most numeric settings
        /// above.
        /// </summary>
        public GLOBAL_GenericParameterValueU16 LoadField
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(17);}
            set{ this.Attributes[17] = value;}
        }
        /// <summary>
        /// The TD class has a property with the same name and the same adjustable U32 bitmask type,
        /// but it reads key 9, while this one reads key 18. Keys are local to each class.
        /// </summary>
        public GLOBAL_GenericParameterBitmaskAdjustableU32 ProgramAssistantField
        {
            get{ return (GLOBAL_GenericParameterBitmaskAdjustableU32)this.GetObject(18);}
            set{ this.Attributes[18] = value;}
        }
        public GLOBAL_GenericParameterBitmaskAdjustableU32 StainsSelectionField
        {
            get{ return (GLOBAL_GenericParameterBitmaskAdjustableU32)this.GetObject(19);}
            set{ this.Attributes[19] = value;}
        }
    }
}
