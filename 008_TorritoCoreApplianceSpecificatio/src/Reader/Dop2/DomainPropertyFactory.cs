/*
 * Builds a typed DomainProperty from a decoded Dop2 attribute, choosing the conversion from the
 * requested value type T and the attribute's runtime class. Each supported T accepts a fixed set
 * of attribute classes. Most values are read with GetData as they are, and a few are widened,
 * narrowed or compared. Every result is created with the same constructor arguments and returned
 * through a cast to DomainProperty<T>, which cannot yield null because the branch's type equals T.
 * Any pairing not listed ends in NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Model.Devices;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.ApplianceSpecification.Reader.Dop2
{
    public static class DomainPropertyFactory
    {
        /// <summary>
        /// The typeof tests compare exact types, so T must be exactly one of the listed types; a
        /// nullable or derived type matches no block. Inside a block the attribute classes are
        /// tried in order, and the first match returns. A null attribute fails every as and is test
        /// and also reaches the throw.
        /// </summary>
        public static DomainProperty<T> CreateDomainProperty<T>(Dop2Attribute dopAttribute)
        {
            // Bool values
            if (typeof (T) == typeof (bool))
            {
                var d = dopAttribute as Dop2_Bool;
                if (d != null)
                    return new DomainProperty<bool>(false, true) {Value = d.GetData()} as DomainProperty<T>;

                // A 16-bit signed value becomes true only when it equals 1: 1 gives true, while 0,
                // 2 and -1 all give false.
                var d2 = dopAttribute as Dop2_S16;
                if (d2 != null)
                    return new DomainProperty<bool>(false, true) {Value = d2.GetData() == 1} as DomainProperty<T>;
            }

            // byte values
            if (typeof (T) == typeof (byte))
            {
                // Enumerated and unsigned 8-bit attributes both give a byte, and the E8 class is
                // tried first.
                var d = dopAttribute as Dop2_E8;
                if (d != null)
                    return new DomainProperty<byte>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                var d2 = dopAttribute as Dop2_U8;
                if (d2 != null)
                    return new DomainProperty<byte>(false, true) {Value = d2.GetData()} as DomainProperty<T>;
            }

            // sbyte values
            if (typeof (T) == typeof (sbyte))
            {
                var d = dopAttribute as Dop2_S8;
                if (d != null)
                    return new DomainProperty<sbyte>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // ushort values
            if (typeof (T) == typeof (ushort))
            {
                var d = dopAttribute as Dop2_E16;
                if (d != null)
                    return new DomainProperty<ushort>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                var d2 = dopAttribute as Dop2_U16;
                if (d2 != null)
                    return new DomainProperty<ushort>(false, true) {Value = d2.GetData()} as DomainProperty<T>;
                // U32 data is cast down to ushort, which keeps only the low 16 bits in an
                // unchecked context (the C# default). For example, 70000 becomes 4464, since 70000
                // minus 65536 is 4464.
                var d3 = dopAttribute as Dop2_U32;
                if (d3 != null)
                    return new DomainProperty<ushort>(false, true) {Value = (ushort) d3.GetData()} as DomainProperty<T>;
            }

            // short values
            if (typeof (T) == typeof (short))
            {
                // Dop2_S16 also feeds the bool block, so the same attribute yields its number here
                // and a 1-or-not flag when T is bool.
                var d = dopAttribute as Dop2_S16;
                if (d != null)
                    return new DomainProperty<short>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // uint values
            if (typeof (T) == typeof (uint))
            {
                var d = dopAttribute as Dop2_E32;
                if (d != null)
                    return new DomainProperty<uint>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                // Here U32 data needs no cast, unlike in the ushort and int blocks, so its value
                // fits uint as it is.
                var d2 = dopAttribute as Dop2_U32;
                if (d2 != null)
                    return new DomainProperty<uint>(false, true) {Value = d2.GetData()} as DomainProperty<T>;
            }

            // int values
            if (typeof (T) == typeof (int))
            {
                // U8 data widens to int without loss; for example, 200 stays 200.
                if (dopAttribute is Dop2_U8)
                    return new DomainProperty<int>(false, true) {Value = ((Dop2_U8) dopAttribute).GetData()} as DomainProperty
                        <T>;

                // In an unchecked context, the cast to int makes U32 values above int.MaxValue
                // negative; for example, 4294967295 becomes -1.
                if (dopAttribute is Dop2_U32)
                    return new DomainProperty<int>(false, true) {Value = (int) ((Dop2_U32) dopAttribute).GetData()} as DomainProperty
                        <T>;

                if (dopAttribute is Dop2_S32)
                    return new DomainProperty<int>(false, true) {Value = ((Dop2_S32) dopAttribute).GetData()} as DomainProperty<T>;
            }

            // ulong values
            if (typeof (T) == typeof (ulong))
            {
                var d = dopAttribute as Dop2_E64;
                if (d != null)
                    return new DomainProperty<ulong>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                // Both E64 and U64 give a ulong, and E64 is tried first.
                var d2 = dopAttribute as Dop2_U64;
                if (d2 != null)
                    return new DomainProperty<ulong>(false, true) {Value = d2.GetData()} as DomainProperty<T>;
            }

            // long values
            if (typeof (T) == typeof (long))
            {
                // Only S64 is accepted for long. Narrower signed or unsigned attributes are not
                // widened and end in the throw.
                var d = dopAttribute as Dop2_S64;
                if (d != null)
                    return new DomainProperty<long>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // float values
            if (typeof (T) == typeof (float))
            {
                // A Dop2_Double requested as float is not narrowed; it reaches the throw.
                var d = dopAttribute as Dop2_Float;
                if (d != null)
                    return new DomainProperty<float>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // double values
            if (typeof (T) == typeof (double))
            {
                // Likewise, a Dop2_Float is not widened to double and reaches the throw.
                var d = dopAttribute as Dop2_Double;
                if (d != null)
                    return new DomainProperty<double>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // A(ttay byte List) values
            if (typeof (T) == typeof (List<byte>))
            {
                // For list types, the enumerated array class is tried before the unsigned one of
                // the same width, and the list from GetData becomes Value directly.
                var d = dopAttribute as Dop2_AE8;
                if (d != null)
                    return new DomainProperty<List<byte>>(false, true) {Value = d.GetData()} as DomainProperty<T>;

                var a = dopAttribute as Dop2_AU8;
                if (a != null)
                    return new DomainProperty<List<byte>>(false, true) {Value = a.GetData()} as DomainProperty<T>;
            }

            // A(ttay sbyte List) values
            if (typeof (T) == typeof (List<sbyte>))
            {
                // Signed 8-bit arrays come only from AS8, so an AU8 requested as List<sbyte>
                // throws.
                var a = dopAttribute as Dop2_AS8;
                if (a != null)
                    return new DomainProperty<List<sbyte>>(false, true) {Value = a.GetData()} as DomainProperty<T>;
            }

            // A(ttay ushort List) values
            if (typeof (T) == typeof (List<ushort>))
            {
                var d = dopAttribute as Dop2_AE16;
                if (d != null)
                    return new DomainProperty<List<ushort>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                var a = dopAttribute as Dop2_AU16;
                if (a != null)
                    return new DomainProperty<List<ushort>>(false, true) {Value = a.GetData()} as DomainProperty<T>;
            }

            // A(ttay short List) values
            if (typeof (T) == typeof (List<short>))
            {
                // Each signed array width has one source class, AS16 here, with no conversion
                // between widths.
                var d = dopAttribute as Dop2_AS16;
                if (d != null)
                    return new DomainProperty<List<short>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // A(ttay uint List) values
            if (typeof (T) == typeof (List<uint>))
            {
                // AE32 and AU32 both feed List<uint>; an AS32 array requested here throws rather
                // than being converted.
                var d = dopAttribute as Dop2_AE32;
                if (d != null)
                    return new DomainProperty<List<uint>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                var a = dopAttribute as Dop2_AU32;
                if (a != null)
                    return new DomainProperty<List<uint>>(false, true) {Value = a.GetData()} as DomainProperty<T>;
            }

            // A(ttay int List) values
            if (typeof (T) == typeof (List<int>))
            {
                var d = dopAttribute as Dop2_AS32;
                if (d != null)
                    return new DomainProperty<List<int>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // A(ttay ulong List) values
            if (typeof (T) == typeof (List<ulong>))
            {
                var d = dopAttribute as Dop2_AE64;
                if (d != null)
                    return new DomainProperty<List<ulong>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
                var a = dopAttribute as Dop2_AU64;
                if (a != null)
                    return new DomainProperty<List<ulong>>(false, true) {Value = a.GetData()} as DomainProperty<T>;
            }

            // A(ttay long List) values
            if (typeof (T) == typeof (List<long>))
            {
                var d = dopAttribute as Dop2_AS64;
                if (d != null)
                    return new DomainProperty<List<long>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // A(ttay float List) values
            if (typeof (T) == typeof (List<float>))
            {
                // Float arrays are not converted to double lists or back, because each list type
                // has its own source class.
                var d = dopAttribute as Dop2_AFloat;
                if (d != null)
                    return new DomainProperty<List<float>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // A(ttay double List) values
            if (typeof (T) == typeof (List<double>))
            {
                var d = dopAttribute as Dop2_ADouble;
                if (d != null)
                    return new DomainProperty<List<double>>(false, true) {Value = d.GetData()} as DomainProperty<T>;
            }

            // Reached when T is outside the listed types, when the attribute's class does not fit
            // T's block, or when the attribute is null. The message names neither type.
            throw new NotSupportedException("Given Dop2 Type is not supported!");
        }
    }
}
