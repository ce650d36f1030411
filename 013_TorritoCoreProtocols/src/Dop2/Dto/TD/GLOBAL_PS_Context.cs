using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1574, 
    /// Name of object: GLOBAL_PS_Context, 
    /// PLUGS2 attributes:
            /// 1 : [char]  object        : ContextParaDW  
            /// 2 : [char]  object        : ContextParaTD  
            /// 3 : [char]  object        : ContextParaWM  
            /// 4 : [char]  object        : ContextParaCA  
            /// 5 : [char]  object        : ContextParaCO  
            /// 6 : [char]  object        : ProgAttributesDWTDWM  
            /// 7 : [char]  object        : ProgAttributesCCA  
            /// 8 : [char]  object        : ContextParaUL  
            /// 9 : [char]  object        : ContextParaLA  
            ///10 : [char]  object        : ContextParaLS  
            ///11 : [char]  object        : ContextParaLU  
            ///12 : [char]  object        : PaymentSystemInfo  
    /// </summary>
    public class GLOBAL_PS_Context : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_Context(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_PS_ContextParaDW) }, { 2, typeof(GLOBAL_PS_ContextParaTD) }, { 3, typeof(GLOBAL_PS_ContextParaWM) }, { 4, typeof(GLOBAL_PS_ContextParaCA) }, { 5, typeof(GLOBAL_PS_ContextParaCO) }, { 6, typeof(GLOBAL_PS_AttributesDWTDWM) }, { 7, typeof(GLOBAL_PS_AttributesCCA) }, { 12, typeof(GLOBAL_PS_PaymentSystem) } })
        {
        }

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
            // This id must match the header so that the object is routed to this class.
            return "1574";
        }


        public GLOBAL_PS_ContextParaDW ContextParaDWField{
            // Each ContextPara slot belongs to one appliance type, and GetObject builds the typed
            // view of that slot.
            get { return (GLOBAL_PS_ContextParaDW)GetObject(1); }
            set { Attributes[1] = value; }
        }        

        public GLOBAL_PS_ContextParaTD ContextParaTDField{
            get { return (GLOBAL_PS_ContextParaTD)GetObject(2); }
            set { Attributes[2] = value; }
        }        

        public GLOBAL_PS_ContextParaWM ContextParaWMField{
            get { return (GLOBAL_PS_ContextParaWM)GetObject(3); }
            set { Attributes[3] = value; }
        }        

        public GLOBAL_PS_ContextParaCA ContextParaCAField{
            get { return (GLOBAL_PS_ContextParaCA)GetObject(4); }
            set { Attributes[4] = value; }
        }        

        public GLOBAL_PS_ContextParaCO ContextParaCOField{
            get { return (GLOBAL_PS_ContextParaCO)GetObject(5); }
            set { Attributes[5] = value; }
        }        

        public GLOBAL_PS_AttributesDWTDWM ProgAttributesDWTDWMField{
            get { return (GLOBAL_PS_AttributesDWTDWM)GetObject(6); }
            set { Attributes[6] = value; }
        }        

        public GLOBAL_PS_AttributesCCA ProgAttributesCCAField{
            get { return (GLOBAL_PS_AttributesCCA)GetObject(7); }
            set { Attributes[7] = value; }
        }        

        /// <summary>
        /// Attributes 8 to 11 are listed in the header but have no property here; PaymentSystemInfo
        /// is attribute 12.
        /// </summary>
        public GLOBAL_PS_PaymentSystem PaymentSystemInfoField{
            // The index is 12, not 8, because the header skips the ContextPara UL, LA, LS and LU
            // slots.
            get { return (GLOBAL_PS_PaymentSystem)GetObject(12); }
            // Assigning a new object replaces the stored entry; other code holding the old object
            // keeps the old data.
            set { Attributes[12] = value; }
        }        

    }
}
