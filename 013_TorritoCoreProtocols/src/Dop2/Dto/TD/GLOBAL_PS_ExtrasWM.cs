/*
 * Gives fifteen boolean properties over attribute numbers 1 to 15 of an object that Dop2Object
 * parses from bytes. Every getter and setter goes to the same numbered slot, cast to Dop2_Bool. It
 * reads the slot with GetData and changes it in place with SetData. The properties follow the slot
 * numbers with no gaps, so the n-th property reads slot n. Setters keep the parsed attribute
 * object and change only its value.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    using Torrito.Core.Protocols.Utils;
    

    public class GLOBAL_PS_ExtrasWM : Dop2Object
    {
		
		public GLOBAL_PS_ExtrasWM(byte[] data)
		: base(data)
		{
		}

        /// <summary>
        /// Returns 225, a constant that does not depend on the parsed data.
        /// </summary>
        public override int GetObjectId()
		{
			return 225;	
		}

        public bool QuickField {
            get {
                // Only the index ties a property to its slot. Renaming a property leaves the
                // number untouched, while changing the index reads a different parsed value.
                return ((Dop2_Bool)Attributes[1]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[1]).SetData(value);
            }
        }

        public bool SingleWashField {
            get {
                return ((Dop2_Bool)Attributes[2]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[2]).SetData(value);
            }
        }

        public bool WaterPlusField {
            get {
                return ((Dop2_Bool)Attributes[3]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[3]).SetData(value);
            }
        }

        public bool RinsingPlusField {
            get {
                return ((Dop2_Bool)Attributes[4]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[4]).SetData(value);
            }
        }

        public bool PreWashField {
            get {
                return ((Dop2_Bool)Attributes[5]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[5]).SetData(value);
            }
        }

        public bool SoakField {
            get {
                return ((Dop2_Bool)Attributes[6]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[6]).SetData(value);
            }
        }

        public bool RinseHoldField {
            get {
                return ((Dop2_Bool)Attributes[7]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[7]).SetData(value);
            }
        }

        public bool ExtraQuietField {
            get {
                return ((Dop2_Bool)Attributes[8]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[8]).SetData(value);
            }
        }

        public bool SteamSmoothingField {
            get {
                return ((Dop2_Bool)Attributes[9]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[9]).SetData(value);
            }
        }

        public bool PreRinseField {
            get {
                return ((Dop2_Bool)Attributes[10]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[10]).SetData(value);
            }
        }

        public bool MicrofibreField {
            get {
                return ((Dop2_Bool)Attributes[11]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[11]).SetData(value);
            }
        }

        /// <summary>
        /// GentleField also appears in GLOBAL_PS_ExtrasTD, where it reads slot 1; here it reads
        /// slot 12, so the two properties do not address the same number.
        /// </summary>
        public bool GentleField {
            get {
                return ((Dop2_Bool)Attributes[12]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[12]).SetData(value);
            }
        }

        public bool AllergoWashField {
            get {
                return ((Dop2_Bool)Attributes[13]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[13]).SetData(value);
            }
        }

        /// <summary>
        /// EcoField likewise reads slot 14 here and slot 6 in GLOBAL_PS_ExtrasTD.
        /// </summary>
        public bool EcoField {
            get {
                return ((Dop2_Bool)Attributes[14]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[14]).SetData(value);
            }
        }

        /// <summary>
        /// Slot 15 is the highest number any property in this class uses.
        /// </summary>
        public bool IntensiveField {
            get {
                return ((Dop2_Bool)Attributes[15]).GetData();
            }
            set {
                ((Dop2_Bool)Attributes[15]).SetData(value);
            }
        }
    }
}
