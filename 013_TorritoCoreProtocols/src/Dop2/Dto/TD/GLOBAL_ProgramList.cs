using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Unit: 2, 
    /// Object ID: 1584, 
    /// Name of object: GLOBAL_ProgramList, 
    /// PLUGS2 attributes:
            /// 1 : [uint]  byte/uint8  : ValidElements              Number of valid elements in ProgramIds.
            /// 2 : [int]   array(ValidElements) U16 : ProgramIds              List of running programs.
    /// </summary>
    public class GLOBAL_ProgramList : Dop2Object
    {
        /// <summary>
        /// Returns the unit with this object.
        /// </summary>
        public static string GetUnit()
        {
            // Every object in this unit returns the same unit text.
            return "2";
        }

        /// <summary>
        /// Returns the object id of this object.
        /// </summary>
        public static string GetObjectId()
        {
            return "1584";
        }

          /// <summary>
        /// Creates a new instance of <see cref="GLOBAL_ProgramList"/>
        /// </summary>
        public GLOBAL_ProgramList(byte[] data) : base(data){}

        /// <summary>
        /// Number of valid elements in ProgramIds.
        /// </summary>
        public byte ValidElementsField {
            // Only the first ValidElements entries of ProgramIds are meaningful, and the count is
            // capped at 255 by its byte type.
            get { return ((Dop2_U8)Attributes[1]).GetData(); }
            // Changing this count does not resize ProgramIds, so the two must be kept in step by
            // the caller.
            set { ((Dop2_U8)Attributes[1]).SetData(value); }
        }


        /// <summary>
        /// List of running programs.
        /// </summary>
        public Dop2_AU16 ProgramIdsField {
            // Entries after ValidElements are not meaningful program ids and should not be read as
            // running programs.
            get { return (Dop2_AU16)Attributes[2]; }
            // Replacing the array does not update ValidElements.
            set { Attributes[2] = value; }
        }



    }
}
