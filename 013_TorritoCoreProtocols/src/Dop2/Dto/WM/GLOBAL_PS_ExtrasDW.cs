/*
 * Exposes four flags of a parsed object as bool properties. The constructor passes only the bytes
 * to the base, with no type map. Each property reads or writes through the Dop2_Bool held at keys
 * 1 to 4.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_ExtrasDW : Dop2Object
    {
		public GLOBAL_PS_ExtrasDW(byte[] data): base(data)
		{   
		}
		public override int GetObjectId()
        {
            return 1582;
        }
        public bool ExpressField
        {
            get{ return ((Dop2_Bool)this.Attributes[1]).GetData();} 
            // The setter changes the existing Dop2_Bool in place rather than storing a new object.
            set{ ((Dop2_Bool)this.Attributes[1]).SetData(value);}
        }
        public bool HotZoneField
        {
            get{ return ((Dop2_Bool)this.Attributes[2]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[2]).SetData(value);}
        }
        public bool CleanField
        {
            get{ return ((Dop2_Bool)this.Attributes[3]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[3]).SetData(value);}
        }
        public bool DryField
        {
            get{ return ((Dop2_Bool)this.Attributes[4]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[4]).SetData(value);}
        }
	}
}
