namespace Torrito.Core.Cloud.DataModels
{
    /// <summary>
    /// Country and language the app runs with, e.g. "de-DE".
    /// </summary>
    public class CountryLocale
    {
        public CountryLocale(string languageCode, string countryCode)
        {
            LanguageCode = languageCode;
            CountryCode = countryCode;
        }

        public string LanguageCode { get; }

        public string CountryCode { get; }

        public override string ToString() => $"{LanguageCode}-{CountryCode}";
    }
}
