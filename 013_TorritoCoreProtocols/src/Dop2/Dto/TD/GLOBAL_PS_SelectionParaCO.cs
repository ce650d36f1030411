/*
 * Exposes only attributes 35 and 36 of an object parsed from bytes, both as single bytes read and
 * written through Dop2_U8. Any other slots in the parsed data have no property here.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_SelectionParaCO : Dop2Object
    {

		public GLOBAL_PS_SelectionParaCO(byte[] data)
		: base(data)
		{
		}

        public override int GetObjectId()
		{
			// Returns the fixed id 239.
			return 239;	
		}

        public byte DrinksInCoffeeListField {
            get {
                return ((Dop2_U8)Attributes[35]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[35]).SetData(value);
            }
        }

        public byte CurrentDrinkIdxField {
            get {
                return ((Dop2_U8)Attributes[36]).GetData();
            }
            set {
                ((Dop2_U8)Attributes[36]).SetData(value);
            }
        }
    }
}
