/*
 * Builds a display line for one recipe ingredient from its quantity or range, unit, name and
 * comment. When a quantity exists, CalculateQuantities scales it and any upper bound from default
 * to requested servings and rounds them to halves. CreateQuantityString then formats the result.
 * Unit and name are pluralized by the upper bound if present, else the lower bound, else 1.
 */
using System;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;

namespace Torrito.Recipes.Helper
{
    public static class IngrediantsExtension
    {
        /// <summary>
        /// Servings of 0 skip scaling. Parts are joined with single spaces, so an empty comment
        /// leaves a trailing space.
        /// </summary>
        public static string CreateIngrediantString(this Ingredient ingredient, IPluralizer pluralizer, float defaultServingsQuantity = 0, float servingsQuantity = 0)
        {
            float? quantity   = null;
            float? quantityUp = null;

            if (ingredient.Quantity != null)
            {
                Tuple<float?, float?> quantities = CalculateQuantities(ingredient, defaultServingsQuantity, servingsQuantity);
                quantity   = quantities.Item1;
                quantityUp = quantities.Item2;
            }

            var  realQuantity     = quantityUp ?? quantity;
            
            var unit = ingredient.Grocery.Unit != null ? pluralizer.PluralFormFor((realQuantity ?? 1), ingredient.Grocery.Unit) : string.Empty;
            // The flag only decides whether a space follows the quantity before the unit; without
            // a unit, the join's space separates the quantity from the name.
            var ingredientQuantity = CreateQuantityString(quantity, quantityUp, !string.IsNullOrEmpty(unit));
            var name = ingredient.Grocery.Name != null ? pluralizer.PluralFormFor(realQuantity ?? 1, ingredient.Grocery.Name) : string.Empty;

            return ingredientQuantity + unit + " " + name + " " + ingredient.Grocery.Comment;
        }

        private static string CreateQuantityString(float? quantity, float? quantityUpTo, bool hasUnit = true)
        {
            if ((quantity == null) && (quantityUpTo == null))
            {
                return string.Empty;
            }

            var q1 = quantity != null ? $"{quantity}" : string.Empty;
            // With both bounds: "1 - 2 " with a unit, "1 - 2" without. With the lower bound only:
            // "1 " with a unit, "1" without.
            var dow = quantityUpTo != null ? " - " : hasUnit ? " " : "";
            var q2 = quantityUpTo != null ? $"{quantityUpTo}" : string.Empty;
            var unit = quantityUpTo != null && hasUnit ? " " : "";


            return q1 + dow + q2 + unit;
        }

        private static Tuple<float?, float?> CalculateQuantities(Ingredient ingredient, float defaultServingsQuantity = 0, float servingsQuantity = 0)
        {
            float? quantity   = null;
            float? quantityUp = null;

            // Scales only when both serving counts are nonzero, e.g. 200 for 4 servings at 2
            // servings gives 100.
            if ((Math.Abs(defaultServingsQuantity) > 0) && (Math.Abs(servingsQuantity) > 0))
            {
                quantity = ingredient.Quantity.Value / defaultServingsQuantity * servingsQuantity;
                // Rounds to the nearest half with midpoints away from zero: 1.3 → 2.6 → 3 → 1.5,
                // and 1.25 → 2.5 → 3 → 1.5.
                quantity = (float) Math.Round(quantity.Value * 2, MidpointRounding.AwayFromZero) / 2;
            }
            else
            {
                quantity = (float) Math.Round(ingredient.Quantity.Value * 2, MidpointRounding.AwayFromZero) / 2;
            }

            if (ingredient.QuantityUpTo != null)
            {
                if ((Math.Abs(defaultServingsQuantity) > 0) && (Math.Abs(servingsQuantity) > 0))
                {
                    quantityUp = ingredient.QuantityUpTo.Value / defaultServingsQuantity * servingsQuantity;
                    quantityUp = (float) Math.Round(quantityUp.Value * 2, MidpointRounding.AwayFromZero) / 2;
                }
                else
                {
                    quantityUp = (float) Math.Round(ingredient.QuantityUpTo.Value * 2, MidpointRounding.AwayFromZero) / 2;
                }
            }

            return new Tuple<float?, float?>(quantity, quantityUp);
        }
    }
}
