/*
 * Gives the recipe language, optionally with country code, plus an accept-header value.
 */
namespace Torrito.Core.Recipes.Services
{
    public interface ILanguageService
    {
        string RecipeLanguage(bool includeCountryCode = false);
        string RecipeLanguageAcceptHeader();
    }
}
