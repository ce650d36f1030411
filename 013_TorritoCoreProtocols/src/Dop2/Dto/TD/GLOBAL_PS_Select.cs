using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1577, 
    /// Name of object: GLOBAL_PS_Select, 
    /// PLUGS2 attributes:
            /// 1 : [int]   integer       : ProgId                 Identification of a program in pseudo enum format defining constants Torrito.Core.Protocols.Dop2.Dto.TD.GLOBAL_EnumPrgId_EnumConst.
            /// 2 : [int]   integer       : SelectionParamter
            /// 3 : [int]   integer       : SelectionType
            /// 4 : [char]  object        : SelectionParaDW  
            /// 5 : [char]  object        : SelectionParaTD  
            /// 6 : [char]  object        : SelectionParaWM  
            /// 7 : [char]  object        : SelectionParaCA  
            /// 8 : [char]  object        : SelectionParaCO  
    /// </summary>
    public class GLOBAL_PS_Select : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_Select(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 4, typeof(GLOBAL_PS_SelectionParaDW) }, { 5, typeof(GLOBAL_PS_SelectionParaTD) }, { 6, typeof(GLOBAL_PS_SelectionParaWM) }, { 7, typeof(GLOBAL_PS_SelectionParaCA) }, { 8, typeof(GLOBAL_PS_SelectionParaCO) } })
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
            return "1577";
        }


        /// <summary>
        /// Identification of a program in pseudo enum format defining constants <see cref="EnumDefinitions.GLOBAL_EnumPrgId"/>.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumPrgId ProgIdField {
            // Values are read as whole numbers, so a program id the enum does not name still
            // passes through unchanged.
            get { return (EnumDefinitions.GLOBAL_EnumPrgId) ((IWholeNumber) Attributes[1]).GetWholeNumber() ; }
            // The int cast fixes the range on the wire; an enum value outside what the attribute
            // holds depends on SetValue.
            set { ((IWholeNumber)Attributes[1]).SetValue((int)value); }
        }

        public ushort SelectionParamterField {
            // The getter casts to Dop2_U16, so attribute 2 must hold exactly that type even though
            // the header lists it as an integer.
            get { return ((Dop2_U16)Attributes[2]).GetData(); }
            set { ((Dop2_U16)Attributes[2]).SetData(value); }
        }
        public EnumDefinitions.GLOBAL_EnumSelectionType SelectionTypeField {
            // Selection type is a plain enum cast with no range check.
            get { return (EnumDefinitions.GLOBAL_EnumSelectionType) ((IWholeNumber) Attributes[3]).GetWholeNumber() ; }
            set { ((IWholeNumber)Attributes[3]).SetValue((int)value); }
        }


        public GLOBAL_PS_SelectionParaDW SelectionParaDWField{
            // Selection parameter objects 4 to 8 come one per appliance type, in the same order as
            // the context parameters.
            get { return (GLOBAL_PS_SelectionParaDW)GetObject(4); }
            set { Attributes[4] = value; }
        }        

        public GLOBAL_PS_SelectionParaTD SelectionParaTDField{
            get { return (GLOBAL_PS_SelectionParaTD)GetObject(5); }
            set { Attributes[5] = value; }
        }        

        public GLOBAL_PS_SelectionParaWM SelectionParaWMField{
            get { return (GLOBAL_PS_SelectionParaWM)GetObject(6); }
            set { Attributes[6] = value; }
        }        

        public GLOBAL_PS_SelectionParaCA SelectionParaCAField{
            get { return (GLOBAL_PS_SelectionParaCA)GetObject(7); }
            set { Attributes[7] = value; }
        }        

        public GLOBAL_PS_SelectionParaCO SelectionParaCOField{
            get { return (GLOBAL_PS_SelectionParaCO)GetObject(8); }
            set { Attributes[8] = value; }
        }        



    }
}
