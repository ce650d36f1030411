/*
 * Maps attribute numbers 1 to 7 of a parsed object to seven boolean properties. Construction only
 * hands the bytes to Dop2Object; the class adds no parsing of its own. Reading casts the slot to
 * Dop2_Bool and calls GetData. Writing calls SetData on the object already in the slot rather than
 * storing a new one.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_ExtrasTD : Dop2Object
    {

		public GLOBAL_PS_ExtrasTD(byte[] data)
		: base(data)
		{
		}

        /// <summary>
        /// Returns 104. Other classes in this namespace return their own constants, such as 225 for
        /// GLOBAL_PS_ExtrasWM and 1582 for GLOBAL_PS_ExtrasDW.
        /// </summary>
        public override int GetObjectId()
		{
			return 104;	
		}

        public bool GentleField {
            get {
                return ((Dop2_Bool)Attributes[1]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[1]).SetData(value);
            }
        }

        public bool ShortField {
            get {
                return ((Dop2_Bool)Attributes[2]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[2]).SetData(value);
            }
        }

        public bool RefreshField {
            get {
                return ((Dop2_Bool)Attributes[3]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[3]).SetData(value);
            }
        }

        public bool HygieneField {
            get {
                return ((Dop2_Bool)Attributes[4]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[4]).SetData(value);
            }
        }

        public bool AutomaticLoadControlField {
            get {
                return ((Dop2_Bool)Attributes[5]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[5]).SetData(value);
            }
        }

        public bool EcoField {
            get {
                return ((Dop2_Bool)Attributes[6]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[6]).SetData(value);
            }
        }

        public bool AntiCreaseField {
            get {
                return ((Dop2_Bool)Attributes[7]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[7]).SetData(value);
            }
        }
    }
}
