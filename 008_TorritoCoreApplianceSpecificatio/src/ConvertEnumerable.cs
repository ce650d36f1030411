/*
 * Turns an object holding an array of any element type into a ushort[] or uint[], one element per
 * input element. Elements that fail conversion become 0.
 */
using System;

namespace Torrito.Core.ApplianceSpecification
{
    public class ConvertEnumerable
    {
        /// <summary>
        /// Null and non-array input both give an empty array.
        /// </summary>
        public static ushort[] ToUnsignedShortArray(object obj)
        {
            if (obj != null && obj.GetType().IsArray)
            {
                // Casting to Array accepts both reference-element and value-type arrays, such as
                // an int[].
                var values = (Array)obj;

                var result = new ushort[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    try { 
                        result[i] = Convert.ToUInt16(values.GetValue(i));
                     }
                     catch { 
                         // Overflow or an unconvertible element falls back to 0. For example, an
                         // int[] {5, -1, 70000} becomes {5, 0, 0}.
                         result[i] = 0;
                    }
                }

                return result;
            }

            return new ushort[0];
        }


        /// <summary>
        /// Uses the same rules as ToUnsignedShortArray, but for uint. Here -1 gives 0 and 70000 is
        /// kept.
        /// </summary>
        public static uint[] ToUInt32Array(object obj)
        {
            if (obj != null && obj.GetType().IsArray)
            {
                var values = (Array)obj;

                var result = new uint[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    try
                    {
                        result[i] = Convert.ToUInt32(values.GetValue(i));
                    }
                    catch
                    {
                        result[i] = 0U;
                    }
                }

                return result;
            }

            return new uint[0];
        }
    }
}
