/*
 * Exposes a DOP2 object with id 165 as a container array at index 1 and three bool flags at
 * indexes 2 to 4. The constructor passes no type map, so each property casts its Attributes entry
 * directly, and the bool setters change the existing Dop2_Bool in place.
 */
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    using Torrito.Core.Protocols.Utils;

    public class GLOBAL_PS_AutoDosing : Dop2Object
    {
        public GLOBAL_PS_AutoDosing(byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 165;
        }

        // Attribute[1]
        public Dop2_AU8 ContainerField
        {
            get
            {
                // The entry is cast from Attributes without GetObject; the cast throws
                // InvalidCastException if the parsed entry at index 1 is not a Dop2_AU8.
                return (Dop2_AU8)this.Attributes[1];
            }

            set
            {
                this.Attributes[1] = value;
            }
        }

        // Attribute[2]
        public bool NoLaundryDetergentField
        {
            get
            {
                // Returns the bool stored in the Dop2_Bool at index 2. Indexes 3 and 4 follow the
                // same read and write path.
                return ((Dop2_Bool)this.Attributes[2]).GetData();
            }

            set
            {
                ((Dop2_Bool)this.Attributes[2]).SetData(value);
            }
        }

        // Attribute[3]
        public bool NoFabricConditionerField
        {
            get
            {
                return ((Dop2_Bool)this.Attributes[3]).GetData();
            }

            set
            {
                ((Dop2_Bool)this.Attributes[3]).SetData(value);
            }
        }

        // Attribute[4]
        public bool NoAdditiveField
        {
            get
            {
                return ((Dop2_Bool)this.Attributes[4]).GetData();
            }

            set
            {
                ((Dop2_Bool)this.Attributes[4]).SetData(value);
            }
        }
    }
}
