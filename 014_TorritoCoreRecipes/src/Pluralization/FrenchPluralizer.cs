/*
 * Pluralizer in which magnitudes from 0 up to but not including 2 select the One form, with Other
 * as the fallback. Larger magnitudes select Other.
 */
using Torrito.Core.Model.Model.RecipesModels;
using System;

namespace Torrito.Core.Recipes.Pluralization
{
    public class FrenchPluralizer : BasePluralizer
    {
        protected override string PluralFormForDynamic(object value, PluralForms forms)
        {
            if (forms == null)
            {
                throw new ArgumentNullException(nameof(forms));
            }

            // Numbers from 0 up to (but excluding) 2 take the singular form
            // See: https://www.unicode.org/cldr/charts/30/supplemental/language_plural_rules.html#fr
            var absolute = Math.Abs((dynamic)value);
            // For example, 0, 1.5 and -1 pick One, while 2 and -2.5 pick Other.
            if (absolute >= 0 && absolute < 2)
            {
                return WithFallback(forms.One, forms.Other);
            }

            return forms.Other;
        }
    }
}
