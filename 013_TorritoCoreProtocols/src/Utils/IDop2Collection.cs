using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// Holds a list of dop2 objects.
    /// </summary>
    public interface IDop2Collection
    {
        /// <summary>
        /// Returns a mutable List, so callers can add or remove attributes.
        /// </summary>
        List<Dop2Attribute> GetDop2Objects();
    }
}
