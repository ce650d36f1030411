/*
 * Chooses a pluralizer class from a fixed table by the code that RecipeLanguage returns and
 * creates a fresh instance of it on each call. Every mapped type therefore needs a public
 * parameterless constructor.
 */
using Torrito.Core.Recipes.Services;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Recipes.Pluralization
{
    // See: https://www.unicode.org/cldr/charts/30/supplemental/language_plural_rules.html
    public sealed class LanguageToPluralizationMapping
    {
        Dictionary<string, Type> _mapping;
        public IPluralizer CreatePluralizerForCurrentLanguage(ILanguageService language)
        {
            var languageCode = language.RecipeLanguage();

            // The lookup is exact and case-sensitive, so a code such as "EN" or "en-US" has no
            // entry and throws.
            if (!_mapping.ContainsKey(languageCode))
            {
                throw new KeyNotFoundException($"There is no pluralizer for lanugage code {languageCode}");
            }

            return (IPluralizer)Activator.CreateInstance(_mapping[languageCode]);
        }

        public LanguageToPluralizationMapping()
        {
            // French is the only code with its own rule; German, English, Dutch and Italian share
            // CommonPluralizer.
            _mapping = new Dictionary<string, Type>()
            {
                // one key can only map to one Pluralizer
                { "de", typeof(CommonPluralizer) },
                { "en", typeof(CommonPluralizer) },
                { "fr", typeof(FrenchPluralizer) },
                { "nl", typeof(CommonPluralizer) },
                { "it", typeof(CommonPluralizer) },
            };
        }
    }
}
