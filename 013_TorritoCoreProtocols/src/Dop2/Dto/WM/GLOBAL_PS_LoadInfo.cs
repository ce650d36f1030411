/*
 * Reads and writes two attributes of a parsed object: a ushort at key 1 and an enum value at key
 * 2.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_LoadInfo : Dop2Object
    {
		public GLOBAL_PS_LoadInfo(byte[] data): base(data)
		{   
		}
		public override int GetObjectId()
        {
            return 111;
        }
        public ushort MaxLoadField
        {
            get{ return ((Dop2_U16)this.Attributes[1]).GetData();} 
            set{ ((Dop2_U16)this.Attributes[1]).SetData(value);}
        }
        public EnumDefinitions.GLOBAL_EnumMaxLoad MaxLoadTypeField
        {
            // The cast to GLOBAL_EnumMaxLoad does not check the number. A stored 3 becomes
            // (GLOBAL_EnumMaxLoad)3 even if no member has that value.
            get{ return (EnumDefinitions.GLOBAL_EnumMaxLoad)((IWholeNumber)this.Attributes[2]).GetWholeNumber();} 
            set{ ((IWholeNumber)this.Attributes[2]).SetValue((int)value);}
        }
	}
}
