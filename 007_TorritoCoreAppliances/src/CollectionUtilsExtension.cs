using System.Collections.Generic;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// The list join that AppliancesConnections calls through Torrito.Core.CollectionUtils, which
    /// lacks it; it belongs beside UnionWith there.
    /// </summary>
    internal static class CollectionUtilsExtension
    {
        /// <summary>
        /// A new list with the items of <paramref name="first"/>, then those of <paramref name="second"/>.
        /// </summary>
        public static List<T> Combine<T>(this List<T> first, List<T> second)
        {
            var result = new List<T>(first);
            result.AddRange(second);
            return result;
        }
    }
}
