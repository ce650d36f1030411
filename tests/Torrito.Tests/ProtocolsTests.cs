/*
 * Tests that DOP2 byte streams, built by hand with the three helpers below, parse into typed
 * tumble-dryer and washing-machine classes and serialize back. Each test builds wire bytes, parses
 * them through Dop2Message<T> or a typed object constructor, checks fields, and then compares
 * GetAsByte with the input or re-parses the output. A byte-exact comparison checks that nothing is
 * reordered, dropped or re-encoded on the way back.
 */
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Protocols.Utils;
using Xunit;
using TD = Torrito.Core.Protocols.Dop2.Dto.TD;
using TDEnums = Torrito.Core.Protocols.Dop2.Dto.TD.EnumDefinitions;
using WM = Torrito.Core.Protocols.Dop2.Dto.WM;
using WMEnums = Torrito.Core.Protocols.Dop2.Dto.WM.EnumDefinitions;

namespace Torrito.Tests
{
    public class ProtocolsTests
    {
        // DOP2 wire helpers: an attribute is id (2 bytes, big-endian), type, payload; an object is
        // its attribute count followed by the attributes; a message adds length, unit, id and the
        // two instance indices.
        private static byte[] Attr(ushort id, byte type, params byte[] payload) =>
            new[] { (byte)(id >> 8), (byte)id, type }.Concat(payload).ToArray();

        /// <summary>
        /// The count is two bytes with the high byte fixed at zero, so this helper encodes counts
        /// only up to 255 attributes.
        /// </summary>
        private static byte[] Obj(params byte[][] attributes) =>
            new[] { (byte)0, (byte)attributes.Length }.Concat(attributes.SelectMany(a => a)).ToArray();

        private static byte[] Msg(ushort unit, ushort id, byte[] obj)
        {
            // The four zero bytes are the two instance indices, two bytes each.
            var body = new byte[] { (byte)(unit >> 8), (byte)unit, (byte)(id >> 8), (byte)id, 0, 0, 0, 0 }.Concat(obj).ToArray();
            // The length prefix counts only the body, not its own two bytes. For example, the
            // request message below has a 17-byte object, giving a 25-byte body and 27 bytes in
            // all.
            return new[] { (byte)(body.Length >> 8), (byte)body.Length }.Concat(body).ToArray();
        }

        [Fact]
        public void TumbleDryerProgramList_IsReadFromMessageAndWrittenBack()
        {
            // Type 0x15 carries a two-byte element count (3) and then big-endian u16 values.
            // ValidElements is 2 while the array holds 3, and both must be kept as written; 0x8000
            // checks that the high bit reads back as an unsigned value.
            var bytes = Msg(2, 1584, Obj(Attr(1, 0x02, 2), Attr(2, 0x15, 0, 3, 0x00, 0x09, 0x00, 0x0E, 0x80, 0x00)));

            var message = new Dop2Message<TD.GLOBAL_ProgramList>(bytes);
            var list = message.Instances[0].Object;

            Assert.False(message.Haserror);
            Assert.Equal(2, list.ValidElementsField);
            Assert.Equal(new ushort[] { 9, 14, 0x8000 }, ((Dop2Array<Dop2_U16>)list.ProgramIdsField).DataArray.Select(u => u.GetData()));
            // Byte-exact round trip of the whole message, including length, unit, id and instance
            // indices.
            Assert.Equal(bytes, message.GetAsByte());
        }

        [Fact]
        public void TumbleDryerUserRequest_WritesTheNewRequest()
        {
            var bytes = Msg(2, 1583, Obj(Attr(1, 0x07, 0, 0), Attr(2, 0x05, 0, 0), Attr(3, 0x05, 0, 0)));
            var message = new Dop2Message<TD.GLOBAL_USER_REQ_Request>(bytes);

            message.Instances[0].Object.RequestField = TDEnums.GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_PAUSE;

            var written = message.GetAsByte();
            // Offset 16 is the low payload byte of the first attribute (2 length, 8 header, 2
            // count, 3 for id and type, then payload bytes 15 and 16). PAUSE must be written there
            // as 3, and every other byte must stay unchanged.
            bytes[16] = 3;
            Assert.Equal(bytes, written);
        }

        [Fact]
        public void TumbleDryerContext_ParsesNestedStructsAsTheirOwnTypes()
        {
            var antiCrease = Obj(Attr(1, 0x02, 1), Attr(2, 0x01, 1), Attr(3, 0x04, 0));
            var extras = Obj(Attr(7, 0x10, antiCrease));
            var para = Obj(Attr(6, 0x10, extras));
            var bytes = Msg(2, 1574, Obj(Attr(2, 0x10, para)));

            var message = new Dop2Message<TD.GLOBAL_PS_Context>(bytes);
            var value = message.Instances[0].Object.ContextParaTDField.ExtrasField.AntiCreaseField;

            Assert.True(value.CurrentValueField);
            Assert.Equal(TDEnums.GLOBAL_EnumValueInterpretation.GLOBAL_VALINT_NO_INTERPRETATION, value.IntTypeField);
            Assert.Equal(bytes, message.GetAsByte());
        }

        [Fact]
        public void WashingMachineBeanContainers_AreReadAndWrittenBack()
        {
            var bytes = Obj(Attr(1, 0x04, 1), Attr(2, 0x04, 2), Attr(3, 0x04, 0));
            // Objects can also be parsed directly, without a message envelope.
            var container = new WM.GLOBAL_StateBeanContainer(bytes);

            Assert.Equal(WMEnums.GLOBAL_EnumBeanContainerState.GLOBAL_BEAN_CONTAINER_STATE_FULL, container.StateBeanContainer2Field);
            container.StateBeanContainer2Field = WMEnums.GLOBAL_EnumBeanContainerState.GLOBAL_BEAN_CONTAINER_STATE_EMPTY;

            // The field is checked by re-parsing the serialized bytes, which proves the setter
            // reaches the written output.
            Assert.Equal(WMEnums.GLOBAL_EnumBeanContainerState.GLOBAL_BEAN_CONTAINER_STATE_EMPTY,
                new WM.GLOBAL_StateBeanContainer(container.GetAsByte()).StateBeanContainer2Field);
        }

        [Fact]
        public void GenericBitmask_ReadsBitsAndInterpretationAndWritesNewValue()
        {
            // Type 0x05 is two bytes, big-endian, so 0x00,0xF0 reads as 0x00F0. Interpretation
            // value 2 maps to the 1°C temperature entry.
            var bytes = Obj(Attr(1, 0x02, 3), Attr(2, 0x05, 0x00, 0xF0), Attr(3, 0x05, 0x00, 0x30), Attr(4, 0x04, 2));
            var bitmask = new WM.GLOBAL_GenericParameterBitmaskU16(bytes);

            Assert.Equal(0x00F0, bitmask.SupportedBitsField);
            Assert.Equal(0x0030, bitmask.CurrentValueField);
            Assert.Equal(WMEnums.GLOBAL_EnumValueInterpretation.GLOBAL_VALINT_TEMPERATURE1C_VALUE, bitmask.IntTypeField);

            // 0x0110 has bits outside the supported mask 0x00F0 (0x0110 & 0x00F0 = 0x0010). The
            // re-read shows the value is written unmasked and leaves the mask unchanged.
            bitmask.CurrentValueField = 0x0110;
            var reread = new WM.GLOBAL_GenericParameterBitmaskU16(bitmask.GetAsByte());
            Assert.Equal(0x0110, reread.CurrentValueField);
            Assert.Equal(0x00F0, reread.SupportedBitsField);
        }

        [Fact]
        public void GenericValueArray_ReadsElementsAndInterpretation()
        {
            // Type 0x12 is a u8 array: a two-byte count of 3, then the bytes 10, 20 and 30.
            // Interpretation 6 maps to the duration-in-minutes entry.
            var bytes = Obj(Attr(1, 0x02, 0), Attr(2, 0x02, 1), Attr(3, 0x02, 3),
                Attr(4, 0x12, 0, 3, 10, 20, 30), Attr(5, 0x04, 6));
            var values = new WM.GLOBAL_GenericParameterValueArrayU8(bytes);

            Assert.Equal(new List<byte> { 10, 20, 30 }, values.ParameterArrayField.GetData());
            Assert.Equal(WMEnums.GLOBAL_EnumValueInterpretation.GLOBAL_VALINT_DURATIONMIN_VALUE, values.IntTypeField);
            Assert.Equal(bytes, values.GetAsByte());
        }

        [Fact]
        public void DelayedStartValueArray_IsReadBigEndianAndWrittenBack()
        {
            // Type 0x0B is an eight-byte u64 (attribute 3 holds 0x05A0 = 1440). Type 0x1B is a u64
            // array whose count of 2 is followed by 60 and 120, each in eight big-endian bytes.
            // Attribute 7 is an empty u8 array with count 0.
            var bytes = Obj(Attr(1, 0x02, 0), Attr(2, 0x0B, new byte[8]), Attr(3, 0x0B, 0, 0, 0, 0, 0, 0, 0x05, 0xA0),
                Attr(4, 0x0B, new byte[8]), Attr(5, 0x02, 2), Attr(6, 0x1B, 0, 2, 0, 0, 0, 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0, 0, 120),
                Attr(7, 0x12, 0, 0), Attr(8, 0x04, 3));
            var delayedStart = new WM.GLOBAL_GenericParameterValueArrayU64Ext(bytes);

            Assert.Equal(new List<ulong> { 60, 120 }, delayedStart.ParameterArrayField.GetData());
            Assert.Equal(bytes, delayedStart.GetAsByte());
        }

        [Fact]
        public void UnknownAttributeType_MarksTheObjectAsFaulty()
        {
            // Type 0x30 is not a known attribute type, so the object is flagged faulty. The U8
            // attribute before it is still readable with its value 7.
            var parsed = new Dop2Object(Obj(Attr(1, 0x02, 7), Attr(2, 0x30, 0)));

            Assert.True(parsed.HasErrors);
            Assert.Equal(7, ((Dop2_U8)parsed.Attributes[1]).GetData());
        }
    }
}
