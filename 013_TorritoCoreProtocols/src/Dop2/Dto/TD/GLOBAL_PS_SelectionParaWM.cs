/*
 * Gives typed access to a parsed object with fourteen slots. Slots 1 to 12 are scalars: each
 * getter casts the slot to its attribute class and calls GetData, and each setter calls SetData on
 * the existing attribute. Slots 13 and 14 are listed in the constructor map with their classes, so
 * GetObject returns them as nested objects, and their setters replace the slot entry.
 */
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    public class GLOBAL_PS_SelectionParaWM : Dop2Object
    {
        /// <summary>
        /// Parses the bytes; the nested objects are built as their own types.
        /// </summary>
        public GLOBAL_PS_SelectionParaWM(byte[] data)
            : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 13, typeof(GLOBAL_PS_AutoDosing) }, { 14, typeof(GLOBAL_PS_ExtrasWM) } })
        {
        }

        public override int GetObjectId()
        {
            return 100;
        }

        public ulong DelayedStartField
        {
            // Slot 1 is read as a 64-bit unsigned attribute. Slots 9 and 10 are 32-bit, and slots
            // 2 to 8, 11 and 12 are 8-bit, so a value set on one of those must fit in a byte.
            get { return ((Dop2_U64)Attributes[1]).GetData(); }
            set { ((Dop2_U64)Attributes[1]).SetData(value); }
        }

        public byte DelayedStartModeField
        {
            get { return ((Dop2_U8)Attributes[2]).GetData(); }
            set { ((Dop2_U8)Attributes[2]).SetData(value); }
        }

        public byte TemperatureField
        {
            get { return ((Dop2_U8)Attributes[3]).GetData(); }
            set { ((Dop2_U8)Attributes[3]).SetData(value); }
        }

        public byte TemperatureInfoField
        {
            get { return ((Dop2_U8)Attributes[4]).GetData(); }
            set { ((Dop2_U8)Attributes[4]).SetData(value); }
        }

        public byte SpinSpeedField
        {
            get { return ((Dop2_U8)Attributes[5]).GetData(); }
            set { ((Dop2_U8)Attributes[5]).SetData(value); }
        }

        public byte SoilingDegreeField
        {
            get { return ((Dop2_U8)Attributes[6]).GetData(); }
            set { ((Dop2_U8)Attributes[6]).SetData(value); }
        }

        public byte MasterCareField
        {
            get { return ((Dop2_U8)Attributes[7]).GetData(); }
            set { ((Dop2_U8)Attributes[7]).SetData(value); }
        }

        public byte CapField
        {
            get { return ((Dop2_U8)Attributes[8]).GetData(); }
            set { ((Dop2_U8)Attributes[8]).SetData(value); }
        }

        public uint StainsSelectionField
        {
            get { return ((Dop2_U32)Attributes[9]).GetData(); }
            // This slot and slot 10 are the only 32-bit scalars here, so their properties use
            // uint.
            set { ((Dop2_U32)Attributes[9]).SetData(value); }
        }

        public uint ProgramAssistentField
        {
            get { return ((Dop2_U32)Attributes[10]).GetData(); }
            set { ((Dop2_U32)Attributes[10]).SetData(value); }
        }

        public byte PreparationSpinLevelField
        {
            get { return ((Dop2_U8)Attributes[11]).GetData(); }
            set { ((Dop2_U8)Attributes[11]).SetData(value); }
        }

        public byte SpinDurationField
        {
            get { return ((Dop2_U8)Attributes[12]).GetData(); }
            set { ((Dop2_U8)Attributes[12]).SetData(value); }
        }

        public GLOBAL_PS_AutoDosing AutoDosingField
        {
            // The cast goes to the class registered for slot 13 in the constructor map; if the two
            // disagree, the cast throws.
            get { return (GLOBAL_PS_AutoDosing)GetObject(13); }
            set { Attributes[13] = value; }
        }

        public GLOBAL_PS_ExtrasWM ExtrasField
        {
            get { return (GLOBAL_PS_ExtrasWM)GetObject(14); }
            // The setter stores the given object itself, so what GetObject later returns for slot
            // 14 is that same instance.
            set { Attributes[14] = value; }
        }
    }
}
