// Stand-in for the Akavache library (not served by NuGet): the application's shared caches.
// LocalMachine and UserAccount are persistent caches kept in files under the user's local and
// roaming application-data folders (created where they do not exist yet, as a phone's app data
// folder always exists), in a folder named after ApplicationName; set ApplicationName before the
// first use of a cache.
using System;
using System.IO;
using System.Reflection;
using Akavache.Sqlite3;

namespace Akavache
{
    public static class BlobCache
    {
        private static IBlobCache _localMachine;
        private static IBlobCache _userAccount;

        public static string ApplicationName { get; set; } = Assembly.GetEntryAssembly()?.GetName().Name ?? "BlobCache";

        public static IBlobCache LocalMachine
        {
            get => _localMachine ?? (_localMachine = Open(Environment.SpecialFolder.LocalApplicationData, "blobs.db"));
            set => _localMachine = value;
        }

        public static IBlobCache UserAccount
        {
            get => _userAccount ?? (_userAccount = Open(Environment.SpecialFolder.ApplicationData, "userblobs.db"));
            set => _userAccount = value;
        }

        /// <summary>Opens the shared caches, reading what earlier runs stored.</summary>
        public static void EnsureInitialized()
        {
            GC.KeepAlive(LocalMachine);
            GC.KeepAlive(UserAccount);
        }

        private static IBlobCache Open(Environment.SpecialFolder folder, string fileName)
        {
            return new SQLitePersistentBlobCache(Path.Combine(Environment.GetFolderPath(folder, Environment.SpecialFolderOption.Create), ApplicationName, "BlobCache", fileName));
        }
    }
}
