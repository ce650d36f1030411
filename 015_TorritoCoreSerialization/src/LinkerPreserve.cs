using System;
using System.Linq;
using Akavache;
using Akavache.Sqlite3;
using System.Reactive.Threading.Tasks;

namespace Torrito.Core.Serialization
{
    /// <summary>
    /// This class tells the IL linker to ignore methods that are never called in the code, but still need to be present for proper serialization.
    /// </summary>
    [Preserve]
    public static class LinkerPreserve
    {
        /// <summary>
        /// The static constructor is not meant to run; naming SQLitePersistentBlobCache through
        /// typeof keeps that type referenced so the linker does not strip it.
        /// </summary>
        static LinkerPreserve()
        {
            // force the linker to include fields from all types we expect to need serialization logic compiled for
            throw (new Exception(typeof(SQLitePersistentBlobCache).FullName));
        }
    }

    /// <summary>
    /// Matched by name only, so the linker honours it without a reference to a platform assembly.
    /// </summary>
    public class PreserveAttribute : System.Attribute
    {
        public PreserveAttribute()
        {
        }
    }
}
