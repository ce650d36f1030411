/*
 * Exposes six boolean flags, attribute numbers 1 to 6, of an object that Dop2Object parses from
 * raw bytes. Each getter casts its slot to Dop2_Bool and returns GetData. Each setter calls
 * SetData on that same slot object, so it changes the parsed attribute in place and keeps the
 * existing instance.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_ExtrasDW : Dop2Object
    {
		
		public GLOBAL_PS_ExtrasDW(byte[] data)
		: base(data)
		{
		}

        /// <summary>
        /// Returns the fixed id 1582, independent of the data passed to the constructor.
        /// </summary>
        public override int GetObjectId()
		{
			return 1582;	
		}

        public bool ExtraShortField {
            get {
                // If slot 1 holds something that is not a Dop2_Bool, this cast throws
                // InvalidCastException.
                return ((Dop2_Bool)Attributes[1]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[1]).SetData(value);
            }
        }

        public bool ExtraIntensiveLowerbasketField {
            get {
                return ((Dop2_Bool)Attributes[2]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[2]).SetData(value);
            }
        }

        public bool ExtraEnergySaveField {
            get {
                return ((Dop2_Bool)Attributes[3]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[3]).SetData(value);
            }
        }

        public bool ExtraDryField {
            get {
                return ((Dop2_Bool)Attributes[4]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[4]).SetData(value);
            }
        }

        public bool ExtraSoakField {
            get {
                return ((Dop2_Bool)Attributes[5]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[5]).SetData(value);
            }
        }

        public bool ExtraPreWashField {
            get {
                return ((Dop2_Bool)Attributes[6]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[6]).SetData(value);
            }
        }

    }
}
