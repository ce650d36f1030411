// Stand-in for the Akavache library (not served by NuGet): the persistent blob cache. It keeps
// its entries in one JSON file (not an SQLite database) at the path it is given, reads the file
// when it is created and writes it after every change, so a new process reads what an earlier
// one wrote.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache : InMemoryBlobCache
    {
        private readonly string _databaseFile;

        public SQLitePersistentBlobCache(string databaseFile)
        {
            _databaseFile = databaseFile;
            if (File.Exists(databaseFile))
                foreach (var entry in JsonConvert.DeserializeObject<List<Entry>>(File.ReadAllText(databaseFile)))
                    Entries[entry.Key] = entry;
        }

        protected override void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_databaseFile)));
            var temporaryFile = _databaseFile + ".tmp";
            File.WriteAllText(temporaryFile, JsonConvert.SerializeObject(new List<Entry>(Entries.Values)));
            if (File.Exists(_databaseFile))
                File.Delete(_databaseFile);
            File.Move(temporaryFile, _databaseFile);
        }
    }
}
