using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1583, 
    /// Name of object: GLOBAL_USER_REQ_Request, 
    /// PLUGS2 attributes:
            /// 1 : [int]   integer       : Request                       List of user requests that are supported or recognized.
            /// 2 : [uint]  short/uint16  : Parameter                      List of user requests that are supported or recognized.
            /// 3 : [uint]  short/uint16  : Parameter1
    /// </summary>
    public class GLOBAL_USER_REQ_Request : Dop2Object
    {
        /// <summary>
        /// Returns the unit with this object.
        /// </summary>
        public static string GetUnit()
        {
            return "2";
        }

        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public static string GetObjectId()
        {
            return "1583";
        }

          /// <summary>
        /// Creates a new instance of <see cref="GLOBAL_USER_REQ_Request"/>
        /// </summary>
        public GLOBAL_USER_REQ_Request(byte[] data) : base(data){}

        /// <summary>
        /// List of user requests that are supported or recognized.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumUserRequestId RequestField {
            // The request id is stored as a whole number, and any value the enum does not name is
            // kept as it is.
            get { return (EnumDefinitions.GLOBAL_EnumUserRequestId) ((IWholeNumber) Attributes[1]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }

        /// <summary>
        /// List of user requests that are supported or recognized.
        /// </summary>
        public ushort ParameterField {
            // Parameter is a 16-bit unsigned value, so its range is 0 to 65535; despite the
            // summary it is not a list.
            get { return ((Dop2_U16)Attributes[2]).GetData(); }
            set { ((Dop2_U16)Attributes[2]).SetData(value); }
        }

        public ushort Parameter1Field {
            // Parameter1 is a second 16-bit argument stored at attribute 3, separate from
            // Parameter at attribute 2.
            get { return ((Dop2_U16)Attributes[3]).GetData(); }
            set { ((Dop2_U16)Attributes[3]).SetData(value); }
        }



    }
}
