/*
 * The static constructor throws an exception carrying the full name of Akavache's SQLite blob
 * cache type.
 */
using System;

namespace Torrito.Recipes
{
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            throw new Exception(typeof (Akavache.Sqlite3.SQLitePersistentBlobCache).FullName);
        }
    }
}
