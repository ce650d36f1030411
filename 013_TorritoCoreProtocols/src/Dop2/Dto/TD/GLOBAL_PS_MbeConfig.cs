/*
 * Exposes three boolean attributes, slots 1 to 3, of an object that Dop2Object parses from bytes.
 * Each property reads with GetData and writes with SetData on the same Dop2_Bool slot.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_MbeConfig : Dop2Object
    {

		public GLOBAL_PS_MbeConfig(byte[] data)
		: base(data)
		{
		}

        /// <summary>
        /// Returns the fixed id 127, regardless of the parsed content.
        /// </summary>
        public override int GetObjectId()
		{
			return 127;	
		}

        public bool FreeOfCostField {
            get {
                return ((Dop2_Bool)Attributes[1]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[1]).SetData(value);
            }
        }

        public bool IgnorePeakLoadField {
            get {
                return ((Dop2_Bool)Attributes[2]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[2]).SetData(value);
            }
        }

        public bool LockProgramImmediatelyField {
            get {
                return ((Dop2_Bool)Attributes[3]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[3]).SetData(value);
            }
        }
    }
}
