/*
 * Wraps a parsed parameter object with four attributes and gives each one a typed property. The
 * constructor maps keys 1 to 4 to their nested types for the base class. Getters cast GetObject(n)
 * to the mapped type, and setters store the object into Attributes[n].
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_ContextParaDW : Dop2Object
    {
		/// <summary>
		/// Parses the bytes; the nested objects are built as their own types.
		/// </summary>
		public GLOBAL_PS_ContextParaDW(byte[] data)
		    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueArrayU64Ext) }, { 2, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 3, typeof(GLOBAL_PS_ContextExtrasDW) }, { 4, typeof(GLOBAL_GenericParameterBitmaskU8) } })
		{
		}

		public override int GetObjectId()
        {
            return 1579;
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
        /// Key 3 is the only attribute here whose type is not a GLOBAL_GenericParameter class. Keys
        /// 2 and 4 share the bitmask type, so swapping their numbers would not fail any cast.
        /// </summary>
        public GLOBAL_PS_ContextExtrasDW ProgExtrasField
        {
            get{ return (GLOBAL_PS_ContextExtrasDW)this.GetObject(3);}
            set{ this.Attributes[3] = value;}
        }
        public GLOBAL_GenericParameterBitmaskU8 LastDelayedStartModeField
        {
            get{ return (GLOBAL_GenericParameterBitmaskU8)this.GetObject(4);}
            set{ this.Attributes[4] = value;}
        }
    }
}
