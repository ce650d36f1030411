/*
 * Gives typed access to a parsed object whose bytes the base constructor splits into numbered
 * attributes: slots 1 and 2 are read and written through the cast attribute's GetData and SetData,
 * and slot 3 is listed in the constructor map so it comes back as GLOBAL_PS_ExtrasDW through
 * GetObject.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    public class GLOBAL_PS_SelectionParaDW : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_SelectionParaDW(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 3, typeof(GLOBAL_PS_ExtrasDW) } })
        {
        }

        public override int GetObjectId()
        {
            return 1580;
        }

        public ulong DelayedStartField
        {
            get { return ((Dop2_U64)Attributes[1]).GetData(); }
            set { ((Dop2_U64)Attributes[1]).SetData(value); }
        }

        public byte DelayedStartModeField
        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }
            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        public GLOBAL_PS_ExtrasDW ProgExtrasField
        {
            get { return (GLOBAL_PS_ExtrasDW)GetObject(3); }
            // The setter stores the given object itself in slot 3, whereas the scalar setters
            // change the existing attribute in place.
            set { Attributes[3] = value; }
        }
    }
}
