using System.Collections.Generic;

namespace Torrito.Core
{
    /// <summary>
    /// Set helpers shared by the appliance layers.
    /// </summary>
    public static class CollectionUtils
    {
        /// <summary>
        /// Returns a new set holding the items of both sequences; a null sequence adds nothing.
        /// </summary>
        public static HashSet<T> UnionWith<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            var result = first == null ? new HashSet<T>() : new HashSet<T>(first);
            if (second != null)
                result.UnionWith(second);
            return result;
        }
    }
}
