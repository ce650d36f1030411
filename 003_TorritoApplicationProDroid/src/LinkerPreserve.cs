using System;
using Akavache.Sqlite3;

namespace Torrito.Application.Pro.Droid
{
    /// <summary>
    /// Keeps the SQLite blob cache referenced so the linker does not remove it.
    /// </summary>
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            // The typeof reference is what keeps the cache type in the build. Touching this class
            // throws.
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
        }
    }

    /// <summary>
    /// Marks a type that the linker must keep.
    /// </summary>
    public class PreserveAttribute : Attribute
    {
    }
}
