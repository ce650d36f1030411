using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 161, 
    /// Name of object: GLOBAL_DeviceOptCapDetectInfo, 
    /// PLUGS2 attributes:
            /// 1 : [int]   integer       : DetectedCap            Value which optional functions are currently supported by the device.
            /// 2 : [int]   integer       : DispenserDrawer
            /// 3 : [long]  long/uint32   : ColorR
            /// 4 : [long]  long/uint32   : ColorG
            /// 5 : [long]  long/uint32   : ColorB
            /// 6 : [long]  long/uint32   : ColorIR
    /// </summary>
    public class GLOBAL_DeviceOptCapDetectInfo : Dop2Object
    {
          /// <summary>
        /// Creates a new instance of <see cref="GLOBAL_DeviceOptCapDetectInfo"/>
        /// </summary>
        public GLOBAL_DeviceOptCapDetectInfo(byte[] data) : base(data){}
        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public override int GetObjectId()
        {
            // This id must match the header's id of 161.
            return 161;
        }
/// <summary>
        /// Value which optional functions are currently supported by the device.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumDetectedCap DetectedCapField {
            get { return (EnumDefinitions.GLOBAL_EnumDetectedCap) ((IWholeNumber) Attributes[1]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }
        public EnumDefinitions.GLOBAL_EnumDoorState DispenserDrawerField {
            // The dispenser drawer uses the door state enum, so its values mean the same as
            // DoorState.
            get { return (EnumDefinitions.GLOBAL_EnumDoorState) ((IWholeNumber) Attributes[2]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[2]).SetValue((int)value); }
        }


        public uint ColorRField {
            // The colour channels are raw unsigned 32-bit readings, and the IR channel at
            // attribute 6 has no scaling applied.
            get { return ((Dop2_U32)Attributes[3]).GetData(); }
            set { ((Dop2_U32)Attributes[3]).SetData(value); }
        }

        public uint ColorGField {
            get { return ((Dop2_U32)Attributes[4]).GetData(); }
            set { ((Dop2_U32)Attributes[4]).SetData(value); }
        }

        public uint ColorBField {
            get { return ((Dop2_U32)Attributes[5]).GetData(); }
            set { ((Dop2_U32)Attributes[5]).SetData(value); }
        }

        public uint ColorIRField {
            get { return ((Dop2_U32)Attributes[6]).GetData(); }
            set { ((Dop2_U32)Attributes[6]).SetData(value); }
        }


    }
}
