using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1585, 
    /// Name of object: GLOBAL_DeviceContext, 
    /// PLUGS2 attributes:
            /// 1 : [char]  object        : State            Combination of operation and processing state.
            /// 5 : [char]  object        : ProgAttributesDWTDWM  
            /// 6 : [char]  object        : DeviceAttributesDWTDWM  
            /// 7 : [char]  object        : ProgAttributesCCA  
            /// 8 : [char]  object        : DeviceAttributesCCA  
            /// 9 : [int]   array(5) U16  : SupportedUserRequests       List of user requests that are supported or recognized.
            ///10 : [int]   integer       : SessionOwner       Current session owner.
            ///11 : [bool]  boolean       : MobileStartActive
    /// </summary>
    public class GLOBAL_DeviceContext : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_DeviceContext(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_DeviceCombiState) }, { 5, typeof(GLOBAL_PS_AttributesDWTDWM) }, { 6, typeof(GLOBAL_DeviceAttributesDWTDWM) }, { 7, typeof(GLOBAL_PS_AttributesCCA) }, { 8, typeof(GLOBAL_DeviceAttributesCCA) } })
        {
        }

        /// <summary>
        /// Returns the unit with this object.
        /// </summary>
        public static string GetUnit()
        {
            // The unit is returned as a string here, while nested objects in this namespace expose
            // only an integer object id through an override.
            return "2";
        }

        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public static string GetObjectId()
        {
            // This id has to match the object id in the header; it is returned as text, unlike the
            // integer overrides on nested objects.
            return "1585";
        }


        public GLOBAL_DeviceCombiState StateField{
            // Nested objects are read through GetObject rather than a direct cast of the
            // attribute, so the stored attribute need not already be the typed object.
            get { return (GLOBAL_DeviceCombiState)GetObject(1); }
            // The setter replaces the attribute entry outright, so it does not edit an object that
            // was read before.
            set { Attributes[1] = value; }
        }        

        public GLOBAL_PS_AttributesDWTDWM ProgAttributesDWTDWMField{
            get { return (GLOBAL_PS_AttributesDWTDWM)GetObject(5); }
            set { Attributes[5] = value; }
        }        

        public GLOBAL_DeviceAttributesDWTDWM DeviceAttributesDWTDWMField{
            get { return (GLOBAL_DeviceAttributesDWTDWM)GetObject(6); }
            set { Attributes[6] = value; }
        }        

        public GLOBAL_PS_AttributesCCA ProgAttributesCCAField{
            get { return (GLOBAL_PS_AttributesCCA)GetObject(7); }
            set { Attributes[7] = value; }
        }        

        public GLOBAL_DeviceAttributesCCA DeviceAttributesCCAField{
            get { return (GLOBAL_DeviceAttributesCCA)GetObject(8); }
            set { Attributes[8] = value; }
        }        

        /// <summary>
        /// List of user requests that are supported or recognized.
        /// </summary>
        public Dop2_AE16 SupportedUserRequestsField {
            // The getter casts the stored attribute directly, so the entry at index 9 must already
            // be a Dop2_AE16 or the cast throws.
            get { return (Dop2_AE16)Attributes[9]; }
            set { Attributes[9] = value; }
        }
/// <summary>
        /// Current session owner.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumSessionOwner SessionOwnerField {
            // The enum is built from the raw whole number, so a number the enum does not name
            // still comes back as an unnamed enum value.
            get { return (EnumDefinitions.GLOBAL_EnumSessionOwner) ((IWholeNumber) Attributes[10]).GetWholeNumber() ; }
            // The enum is cast to int before it is stored, so the attribute at index 10 must
            // already exist and implement IWholeNumber.
            set { ((IWholeNumber)Attributes[10]).SetValue((int)value); }
        }


        public bool MobileStartActiveField {
            // Attribute 11 must already hold a Dop2_Bool; the setter changes that object and does
            // not replace it.
            get { return ((Dop2_Bool)Attributes[11]).GetData(); }
            set { ((Dop2_Bool)Attributes[11]).SetData(value); }
        }



    }
}
