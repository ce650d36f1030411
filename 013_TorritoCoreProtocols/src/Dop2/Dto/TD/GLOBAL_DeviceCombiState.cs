using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1586, 
    /// Name of object: GLOBAL_DeviceCombiState, 
    /// PLUGS2 attributes:
            /// 1 : [int]   integer       : ApplianceState         Current appliance state.
            /// 2 : [int]   integer       : OperationState         The operation state.
            /// 3 : [int]   integer       : ProcessState          Processing state.
    /// </summary>
    public class GLOBAL_DeviceCombiState : Dop2Object
    {
          /// <summary>
        /// Creates a new instance of <see cref="GLOBAL_DeviceCombiState"/>
        /// </summary>
        public GLOBAL_DeviceCombiState(byte[] data) : base(data){}
        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public override int GetObjectId()
        {
            // This id must match the header's id of 1586; GLOBAL_DeviceContext reads this object
            // from its attribute 1.
            return 1586;
        }
/// <summary>
        /// Current appliance state.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumApplianceState ApplianceStateField {
            // The three states are read on their own, so a combination the enums do not name is
            // still returned.
            get { return (EnumDefinitions.GLOBAL_EnumApplianceState) ((IWholeNumber) Attributes[1]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }
/// <summary>
        /// The operation state.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumOperationState OperationStateField {
            get { return (EnumDefinitions.GLOBAL_EnumOperationState) ((IWholeNumber) Attributes[2]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[2]).SetValue((int)value); }
        }
/// <summary>
        /// Processing state.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumProcessState ProcessStateField {
            get { return (EnumDefinitions.GLOBAL_EnumProcessState) ((IWholeNumber) Attributes[3]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }


    }
}
