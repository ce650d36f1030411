using System;
using Akavache.Sqlite3;

namespace Torrito.Core.Recipes
{
    /// <summary>
    /// This class prevents the linker from removing the Sqlite dependency on xamarin ios
    /// </summary>
    [Preserve]
    public static class LinkerPreserve
    {
        /// <summary>
        /// Referencing the Sqlite blob cache type here is what keeps it in linked builds; the
        /// constructor only throws if the class is ever initialized.
        /// </summary>
        static LinkerPreserve()
        {
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
        }
    }

    /// <summary>
    /// Attribute marking types to be preserved by the linker
    /// </summary>
    public class PreserveAttribute : Attribute
    {
    }
}
