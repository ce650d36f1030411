/*
 * Pluralizer in which only a magnitude of exactly one selects the One form, falling back to Other
 * when One is blank. Every other value, including zero and fractions, selects Other.
 */
using Torrito.Core.Model.Model.RecipesModels;
using System;

namespace Torrito.Core.Recipes.Pluralization
{
    public class CommonPluralizer : BasePluralizer
    {
        protected override string PluralFormForDynamic(object value, PluralForms forms)
        {
            if (forms == null)
            {
                throw new ArgumentNullException(nameof(forms));
            }

            // Only the value 1 takes the singular form
            // See: https://www.unicode.org/cldr/charts/30/supplemental/language_plural_rules.html#de
            // See: https://www.unicode.org/cldr/charts/30/supplemental/language_plural_rules.html#en
            // See: https://www.unicode.org/cldr/charts/30/supplemental/language_plural_rules.html#it
            var absolute = Math.Abs((dynamic)value);
            // Abs is dispatched dynamically on the boxed int, double or float. For example, -1
            // gives 1 and picks One, while 1.5 differs from one by 0.5 and picks Other.
            if (Math.Abs(absolute - 1) <= 0)
            {
                return WithFallback(forms.One, forms.Other);
            }

            return forms.Other;
        }
    }
}
