/*
 * Declares the lookup from a text key to its localized text.
 */
namespace Torrito.Application.Base.Services
{
    public interface ILocalizationService
    {
        string Localize(string key);
    }
}
