/*
 * Splits a sequence into consecutive chunks of a fixed size by grouping each element on its index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Core.Extensions
{
    public static class EnumerableExtension
    {
        /* Splits an IEnumerable into a list of chunks. 
           Example:
           { 2, 4, 6, 9, -1, 8, 7 }.SplitToSublists(3) => { {2, 4, 6}, {9, -1, 8}, {7} }  */
        public static IEnumerable<IEnumerable<T>> SplitToSublists<T>(this IEnumerable<T> source, int chunkSize)
        {
            // Index / chunkSize gives the chunk number: with size 3, indices 0–2 go to chunk 0 and
            // 3–5 to chunk 1, so only the last chunk can be shorter.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList());
        }
    }
}
