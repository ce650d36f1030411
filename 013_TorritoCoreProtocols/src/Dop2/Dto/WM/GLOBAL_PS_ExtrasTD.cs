/*
 * Presents eight flags of a parsed object, keys 1 to 8, as bool properties. The base is given only
 * the bytes. Each getter casts Attributes[n] to Dop2_Bool and returns GetData(), and each setter
 * calls SetData on that same object, so a property never replaces the attribute it wraps.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_ExtrasTD : Dop2Object
    {
		public GLOBAL_PS_ExtrasTD(byte[] data): base(data)
		{   
		}
		public override int GetObjectId()
        {
            return 104;
        }
        public bool GentleField
        {
            // If key 1 holds something other than a Dop2_Bool, the cast throws
            // InvalidCastException on both read and write.
            get{ return ((Dop2_Bool)this.Attributes[1]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[1]).SetData(value);}
        }
        public bool ShortField
        {
            get{ return ((Dop2_Bool)this.Attributes[2]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[2]).SetData(value);}
        }
        public bool RefreshField
        {
            get{ return ((Dop2_Bool)this.Attributes[3]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[3]).SetData(value);}
        }
        public bool HygieneField
        {
            get{ return ((Dop2_Bool)this.Attributes[4]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[4]).SetData(value);}
        }
        public bool SingleDryField
        {
            get{ return ((Dop2_Bool)this.Attributes[5]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[5]).SetData(value);}
        }
        public bool EcoField
        {
            get{ return ((Dop2_Bool)this.Attributes[6]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[6]).SetData(value);}
        }
        public bool AntiCreaseField
        {
            get{ return ((Dop2_Bool)this.Attributes[7]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[7]).SetData(value);}
        }
        /// <summary>
        /// Key 8 is the last flag; no key above 8 has a property.
        /// </summary>
        public bool GentleSimpleField
        {
            get{ return ((Dop2_Bool)this.Attributes[8]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[8]).SetData(value);}
        }
	}
}
