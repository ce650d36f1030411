/*
 * Picks the text from PluralForms that fits a number. The overloads accept int, float and double.
 */
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Pluralization
{
    public interface IPluralizer
    {
        string PluralFormFor(int value, PluralForms forms);
        string PluralFormFor(float value, PluralForms forms);
        string PluralFormFor(double value, PluralForms forms);
    }
}
