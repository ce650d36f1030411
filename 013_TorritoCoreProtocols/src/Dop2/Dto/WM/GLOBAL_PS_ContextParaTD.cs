/*
 * Gives typed access to a parsed parameter object whose map uses keys 1, 2 and 6 to 9; keys 3 to 5
 * have no entry and no property. Each property casts GetObject(n) to the type the constructor map
 * lists for n, and each setter stores the given object into Attributes[n]. For that reason the map
 * and the properties must be changed together.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_ContextParaTD : Dop2Object
    {
		/// <summary>
		/// Parses the bytes; the nested objects are built as their own types.
		/// </summary>
		public GLOBAL_PS_ContextParaTD(byte[] data)
		    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueArrayU64Ext) }, { 2, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 6, typeof(GLOBAL_PS_ContextExtrasTD) }, { 7, typeof(GLOBAL_GenericParameterBitmaskAdjustableU16) }, { 8, typeof(GLOBAL_GenericParameterAdjustableU16) }, { 9, typeof(GLOBAL_GenericParameterBitmaskAdjustableU32) } })
		{
		}

		public override int GetObjectId()
        {
            return 101;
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
        public GLOBAL_PS_ContextExtrasTD ExtrasField
        {
            get{ return (GLOBAL_PS_ContextExtrasTD)this.GetObject(6);}
            set{ this.Attributes[6] = value;}
        }
        /// <summary>
        /// Keys 7 to 9 use three different adjustable types: a U16 bitmask, a U16 and a U32
        /// bitmask. A mismatch between the map and the cast shows up only as InvalidCastException
        /// when the property is read.
        /// </summary>
        public GLOBAL_GenericParameterBitmaskAdjustableU16 ResidualMoistureField
        {
            get{ return (GLOBAL_GenericParameterBitmaskAdjustableU16)this.GetObject(7);}
            set{ this.Attributes[7] = value;}
        }
        public GLOBAL_GenericParameterAdjustableU16 DryingTimeField
        {
            get{ return (GLOBAL_GenericParameterAdjustableU16)this.GetObject(8);}
            set{ this.Attributes[8] = value;}
        }
        public GLOBAL_GenericParameterBitmaskAdjustableU32 ProgramAssistantField
        {
            get{ return (GLOBAL_GenericParameterBitmaskAdjustableU32)this.GetObject(9);}
            set{ this.Attributes[9] = value;}
        }
    }
}
