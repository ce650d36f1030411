/*
 * Exposes three flags of a parsed object, keys 1 to 3, as bool properties. Each one reads and
 * writes the Dop2_Bool at its key through GetData and SetData.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_MbeConfig : Dop2Object
    {
		public GLOBAL_PS_MbeConfig(byte[] data): base(data)
		{   
		}
		public override int GetObjectId()
        {
            return 127;
        }
        public bool FreeOfCostField
        {
            get{ return ((Dop2_Bool)this.Attributes[1]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[1]).SetData(value);}
        }
        public bool IgnorePeakLoadField
        {
            get{ return ((Dop2_Bool)this.Attributes[2]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[2]).SetData(value);}
        }
        /// <summary>
        /// Key 3 is the last flag, and the constructor passes no type map to the base.
        /// </summary>
        public bool LockProgramImmediatelyField
        {
            get{ return ((Dop2_Bool)this.Attributes[3]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[3]).SetData(value);}
        }
	}
}
