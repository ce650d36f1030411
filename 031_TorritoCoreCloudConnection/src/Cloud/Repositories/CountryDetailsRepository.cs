/*
 * Offers the cloud's active countries and turns a picked country code into the session store's
 * locale. The country list is fetched once per instance without a session token and then reused.
 * The current choice is read back by splitting that stored locale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.Model.DataModels;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Core.Cloud.Repositories
{
    /// <summary>
    /// The countries come from the cloud; the picked one is kept as the session store's locale
    /// ("language-COUNTRY").
    /// </summary>
    public class CountryDetailsRepository : ICountryDetailsRepository
    {
        private readonly IRestClient _restClient;
        private readonly ISessionStore _sessionStore;
        private Locales _locales;

        public CountryDetailsRepository(IRestClient restClient, ISessionStore sessionStore)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            _sessionStore = sessionStore ?? throw new ArgumentNullException(nameof(sessionStore));
        }

        public async Task<List<Country>> GetAvailableCountriesAsync()
        {
            var locales = await GetLocalesFromCloudAsync();
            // A missing country table gives an empty list instead of null.
            return locales.Countries?
                .Where(c => c.Value.Active)
                .Select(c => new Country { CountryCode = c.Key, CountryName = c.Value.Name })
                .ToList() ?? new List<Country>();
        }

        public async Task SaveSelectedCountry(string countryCode)
        {
            var locales = await GetLocalesFromCloudAsync();
            CountryDetails details = null;
            locales.Countries?.TryGetValue(countryCode, out details);
            // The language falls back from the country's own default to the language already
            // stored, then to "en"; with "de-AT" stored and "CH" not in the table, the locale
            // becomes "de-CH", so an unknown code is still saved.
            var language = details?.DefaultLanguage ?? GetLocales()?.LanguageCode ?? "en";
            _sessionStore.Locale = $"{language}-{countryCode}";
        }

        public Task<string> GetSelectedCountryAsync() => Task.FromResult(GetLocales()?.CountryCode);

        /// <summary>
        /// Null while no country is picked.
        /// </summary>
        public CountryLocale GetLocales()
        {
            var parts = _sessionStore.Locale?.Split('-');
            // Anything but exactly two parts yields null, so a stored "zh-Hant-TW" reads as no
            // choice.
            return parts == null || parts.Length != 2 ? null : new CountryLocale(parts[0], parts[1]);
        }

        private async Task<Locales> GetLocalesFromCloudAsync()
        {
            // Kept for the instance's lifetime; if the read throws, nothing is kept and the next
            // call asks again.
            if (_locales == null)
            {
                _locales = (await _restClient.GetInsecureAsync(CloudResources.Countries)).ReadAs<Locales>(CloudResources.Countries);
            }
            return _locales;
        }
    }
}
