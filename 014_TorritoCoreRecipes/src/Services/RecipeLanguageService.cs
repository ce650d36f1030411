/*
 * Reports the recipe language, which is always the en-GB fallback, both as the language and as the
 * Accept-Language header value.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using Torrito.Core.Model;

namespace Torrito.Core.Recipes.Services
{
    public class RecipeLanguageService : ILanguageService
    {
        public const string FallbackLanguage = "en-GB";
        readonly IPlatformHelper _platformHelper;

        public RecipeLanguageService([NotNull] IPlatformHelper platformHelper)
        {
            // A null platform helper throws ArgumentNullException at construction.
            _platformHelper = platformHelper ?? throw new ArgumentNullException(nameof(platformHelper));
        }

        public string RecipeLanguage(bool includeCountryCode = false)
        {
            // includeCountryCode has no effect, so the result always carries the country code.
            return FallbackLanguage;
        }

        string GetLanguageOnly(string language)
        {
            var canonicallySplit = language.Split('-');

            if (canonicallySplit != null && canonicallySplit.Any())
                return canonicallySplit[0];

            return language;
        }

        public string RecipeLanguageAcceptHeader()
        {
            return FallbackLanguage;
        }
    }
}
