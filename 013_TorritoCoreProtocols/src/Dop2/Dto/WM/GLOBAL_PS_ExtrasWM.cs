/*
 * Maps sixteen flags of a parsed object, keys 1 to 16, onto bool properties. Only the bytes go to
 * the base. Every property reads and writes through the Dop2_Bool object already stored at its
 * key, calling GetData to read and SetData to write, so the attribute object stays and only its
 * value changes.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class GLOBAL_PS_ExtrasWM : Dop2Object
    {
		public GLOBAL_PS_ExtrasWM(byte[] data): base(data)
		{   
		}
		public override int GetObjectId()
        {
            return 225;
        }
        public bool QuickField
        {
            // The properties are listed in key order with no gaps, so each flag's key equals its
            // position in this list, starting here at 1.
            get{ return ((Dop2_Bool)this.Attributes[1]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[1]).SetData(value);}
        }
        public bool SingleWashField
        {
            get{ return ((Dop2_Bool)this.Attributes[2]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[2]).SetData(value);}
        }
        public bool WaterPlusField
        {
            get{ return ((Dop2_Bool)this.Attributes[3]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[3]).SetData(value);}
        }
        public bool RinsingPlusField
        {
            get{ return ((Dop2_Bool)this.Attributes[4]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[4]).SetData(value);}
        }
        public bool PreWashField
        {
            get{ return ((Dop2_Bool)this.Attributes[5]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[5]).SetData(value);}
        }
        public bool SoakField
        {
            get{ return ((Dop2_Bool)this.Attributes[6]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[6]).SetData(value);}
        }
        public bool RinseHoldField
        {
            get{ return ((Dop2_Bool)this.Attributes[7]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[7]).SetData(value);}
        }
        public bool ExtraQuietField
        {
            get{ return ((Dop2_Bool)this.Attributes[8]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[8]).SetData(value);}
        }
        public bool SteamSmoothingField
        {
            get{ return ((Dop2_Bool)this.Attributes[9]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[9]).SetData(value);}
        }
        public bool PreRinseField
        {
            get{ return ((Dop2_Bool)this.Attributes[10]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[10]).SetData(value);}
        }
        public bool MicrofibreField
        {
            get{ return ((Dop2_Bool)this.Attributes[11]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[11]).SetData(value);}
        }
        /// <summary>
        /// GentleField and EcoField also appear in the TD extras class, but there they use keys 1
        /// and 6. Here they use keys 12 and 14, so code shared between the two classes cannot
        /// assume the same numbers.
        /// </summary>
        public bool GentleField
        {
            get{ return ((Dop2_Bool)this.Attributes[12]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[12]).SetData(value);}
        }
        public bool AllergoWashField
        {
            get{ return ((Dop2_Bool)this.Attributes[13]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[13]).SetData(value);}
        }
        public bool EcoField
        {
            get{ return ((Dop2_Bool)this.Attributes[14]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[14]).SetData(value);}
        }
        public bool IntensiveField
        {
            get{ return ((Dop2_Bool)this.Attributes[15]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[15]).SetData(value);}
        }
        /// <summary>
        /// Key 16 is the highest flag with a property. Like the others, it casts to Dop2_Bool and
        /// throws InvalidCastException if another type sits at that key.
        /// </summary>
        public bool StarchHoldField
        {
            get{ return ((Dop2_Bool)this.Attributes[16]).GetData();} 
            set{ ((Dop2_Bool)this.Attributes[16]).SetData(value);}
        }
	}
}
