namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// Hands on to the shipped texts of <see cref="StringLocalizationExtensions.StringLocalizationExtensions"/>.
    /// </summary>
    public class LocalizationService : ILocalizationService
    {
        public string Localize(string key) => StringLocalizationExtensions.StringLocalizationExtensions.Localize(key);
    }
}
