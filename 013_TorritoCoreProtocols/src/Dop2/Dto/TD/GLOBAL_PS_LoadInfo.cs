/*
 * Reads a parsed object's slot 1 as an unsigned 16-bit number and its slot 2 as a
 * GLOBAL_EnumMaxLoad value.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_LoadInfo : Dop2Object
    {

		public GLOBAL_PS_LoadInfo(byte[] data)
		: base(data)
		{
		}

        public override int GetObjectId()
		{
			return 111;	
		}

        public ushort MaxLoadField {
            get {
                return ((Dop2_U16)Attributes[1]).GetData();
            }
            set {
                ((Dop2_U16)Attributes[1]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumMaxLoad MaxLoadTypeField {
            get {
                // The whole number is cast to the enum without a range check. A value with no
                // named member comes back as that bare number.
                return (EnumDefinitions.GLOBAL_EnumMaxLoad)((IWholeNumber)Attributes[2]).GetWholeNumber();
            }
            set {
                ((IWholeNumber)Attributes[2]).SetValue((int)value);
            }
        }
    }
}
