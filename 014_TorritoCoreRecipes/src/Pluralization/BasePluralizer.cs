/*
 * Base for pluralizers that pick a string from a PluralForms set for a number. The int, double and
 * float overloads box their value and forward it to one abstract PluralFormForDynamic.
 */
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Pluralization
{
    /// <summary>
    /// Works with decimals and integers
    /// </summary>
    public abstract class BasePluralizer : IPluralizer
    {
        protected abstract string PluralFormForDynamic(object value, PluralForms forms);

        public virtual string PluralFormFor(int value, PluralForms forms)
        {
            return PluralFormForDynamic(value, forms);
        }

        public virtual string PluralFormFor(double value, PluralForms forms)
        {
            return PluralFormForDynamic(value, forms);
        }

        public virtual string PluralFormFor(float value, PluralForms forms)
        {
            return PluralFormForDynamic(value, forms);
        }

        /// <summary>
        /// Lets subclasses fall back when the chosen form is null, empty or whitespace. For
        /// example, a blank One with an Other of "recipes" yields "recipes".
        /// </summary>
        protected virtual string WithFallback(string candidate, string fallback)
        {
            if (string.IsNullOrWhiteSpace(candidate))
            {
                return fallback;
            }

            return candidate;
        }
    }
}
