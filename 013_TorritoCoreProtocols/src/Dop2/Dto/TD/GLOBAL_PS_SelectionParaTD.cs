/*
 * Maps slots 1 to 6 of a parsed object to typed properties. Slots 1 to 5 are cast to the attribute
 * class expected at that position and used through GetData and SetData. Slot 6 is listed in the
 * constructor map, so GetObject returns it as a GLOBAL_PS_ExtrasTD.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    public class GLOBAL_PS_SelectionParaTD : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_SelectionParaTD(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 6, typeof(GLOBAL_PS_ExtrasTD) } })
        {
        }

        public override int GetObjectId()
        {
            return 103;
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

        public ushort ResidualMoistureField
        {
            // If the parsed slot holds another attribute class, this cast throws
            // InvalidCastException, so each slot number and cast must match the layout of the
            // data.
            get { return ((Dop2_U16)Attributes[3]).GetData(); }
            set { ((Dop2_U16)Attributes[3]).SetData(value); }
        }

        public ushort DryingTimeField
        {
            get { return ((Dop2_U16)Attributes[4]).GetData(); }
            set { ((Dop2_U16)Attributes[4]).SetData(value); }
        }

        public uint ProgramAssistantField
        {
            get { return ((Dop2_U32)Attributes[5]).GetData(); }
            set { ((Dop2_U32)Attributes[5]).SetData(value); }
        }

        public GLOBAL_PS_ExtrasTD ExtrasField
        {
            get { return (GLOBAL_PS_ExtrasTD)GetObject(6); }
            // Replaces the whole entry in slot 6 with the given object, so later changes to that
            // object show through this property.
            set { Attributes[6] = value; }
        }
    }
}
