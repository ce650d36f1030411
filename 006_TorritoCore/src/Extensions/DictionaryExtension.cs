using System.Collections.Generic;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Comparison of dictionaries by content.
    /// </summary>
    public static class DictionaryExtension
    {
        /// <summary>
        /// True when both hold the same keys with equal values.
        /// </summary>
        public static bool IsEqual<TKey, TValue>(this IDictionary<TKey, TValue> first, IDictionary<TKey, TValue> second)
        {
            if (ReferenceEquals(first, second))
                return true;
            if (first == null || second == null || first.Count != second.Count)
                return false;

            foreach (var entry in first)
            {
                if (!second.TryGetValue(entry.Key, out TValue value) || !EqualityComparer<TValue>.Default.Equals(entry.Value, value))
                    return false;
            }
            return true;
        }
    }
}
