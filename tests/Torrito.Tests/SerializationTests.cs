/*
 * Tests BaseCacheRepository against Akavache's global BlobCache.LocalMachine, backed by a SQLite
 * file in a fresh temporary directory. Persistence is checked by pointing the global cache at a
 * new SQLite instance on the same file, which acts as a restart.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Akavache.Sqlite3;
using Torrito.Core.Serialization.Repository;
using Xunit;

namespace Torrito.Tests
{
    public class SerializationTests
    {
        public class Country
        {
            public string Code { get; set; }
        }

        /// <summary>
        /// This replaces the global BlobCache statics, so every repository created afterwards uses
        /// this file. The GUID directory keeps each test's data apart.
        /// </summary>
        private static string NewStoreFile()
        {
            var file = Path.Combine(Path.GetTempPath(), "torrito-tests-" + Guid.NewGuid().ToString("N"), "blobs.db");
            BlobCache.LocalMachine = new SQLitePersistentBlobCache(file);
            BlobCache.UserAccount = new InMemoryBlobCache();
            return file;
        }

        [Fact]
        public async Task Repository_AddsReadsUpdatesAndDeletes_AndKeepsItAcrossAFreshStore()
        {
            var file = NewStoreFile();
            var repository = new BaseCacheRepository<Country>();
            await repository.AddOrUpdate("de", new Country { Code = "DE" });
            await repository.AddOrUpdate("at", new Country { Code = "XX" });
            // A second write under the same key replaces the first, so "at" ends up as AT.
            await repository.AddOrUpdate("at", new Country { Code = "AT" });
            // A string stored in the same cache must not show up in the Country repository's
            // GetAll.
            await new BaseCacheRepository<string>().AddOrUpdate("other", "not a country");

            BlobCache.LocalMachine = new SQLitePersistentBlobCache(file);
            var reopened = new BaseCacheRepository<Country>();
            Assert.Equal("AT", (await reopened.Get("at")).Code);
            Assert.Equal(new[] { "AT", "DE" }, (await reopened.GetAll()).Select(c => c.Code).OrderBy(c => c));
            Assert.True(await reopened.ContainsKey("de"));
            Assert.NotNull(await reopened.GetCreatedDate("de"));

            // Delete is not awaited here, yet the following reads already see the entry gone.
            reopened.Delete("de");
            Assert.Null(await reopened.Get("de"));
            // A null key yields null rather than an exception.
            Assert.Null(await new BaseCacheRepository<Country>().Get(null));
            Assert.Null(await reopened.GetCreatedDate("de"));
            // A separate cache instance on the same file confirms the key was removed from disk,
            // not only from the repository's view.
            Assert.DoesNotContain("de", await new SQLitePersistentBlobCache(file).GetAllKeys());
        }

        [Fact]
        public async Task Repository_Clear_KeepsLoginCountryAndCountryDetails()
        {
            NewStoreFile();
            var repository = new BaseCacheRepository<string>();
            foreach (var key in new[] { "UserLoginCredentialsBlobKey", "SelectedCountryBlobKey", "CountryDetailsBlobKey_de", "devices" })
                await repository.AddOrUpdate(key, key);

            // Clear removes "devices" but keeps the login, selected-country and country-details
            // keys.
            repository.Clear();

            // Ordinal sorting keeps the expected order independent of culture.
            Assert.Equal(new[] { "CountryDetailsBlobKey_de", "SelectedCountryBlobKey", "UserLoginCredentialsBlobKey" },
                (await BlobCache.LocalMachine.GetAllKeys()).OrderBy(k => k, StringComparer.Ordinal));
        }
    }
}
