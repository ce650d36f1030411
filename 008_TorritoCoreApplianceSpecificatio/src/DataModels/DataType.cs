/*
 * Data types that a variable, property, response, transformer or value definition can carry.
 * Values are numbered from 0 in declaration order, so inserting or reordering members changes the
 * numbers of later members.
 */
namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public enum DataType
    {
        bool_type,
        e8_type,
        u8_type,
        s8_type,
        e16_type,
        u16_type,
        s16_type,
        e32_type,
        u32_type,
        s32_type,
        e64_type,
        u64_type,
        s64_type,
        float_type,
        double_type,
        struct_type,
        abool_type,
        ae8_type,
        au8_type,
        as8_type,
        ae16_type,
        au16_type,
        as16_type,
        ae32_type,
        au32_type,
        as32_type,
        ae64_type,
        au64_type,
        as64_type,
        afloat_type,
        adouble_type,
        string_type,
        hexString_type,
        timeSpanMinutes_type,
        unixTimestamp_type,
        ushort8_type,
        ushort16_type,
        ushort32_type,
        IntegerN1
    }
}
