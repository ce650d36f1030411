/*
 * Builds the ingredient list text for a recipe, one line per ingredient, and rebuilds it whenever
 * the servings quantity changes. The quantity given at construction is kept as the default and
 * passed, together with the current quantity, to each ingredient's string builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Recipes.Helper;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class IngredientsRecipeViewModel : PropertyChangedBase, IColumnPreferring
    {
        private IPluralizer _pluralizer;
        /// <summary>
        /// Fixed at construction; the current value is kept separately in _servingsQuantity.
        /// </summary>
        private readonly float _defaultServingsQuantity;

        private IList<Ingredient> _ingredientsContent;
        private float _servingsQuantity;

        public int PreferredColumn => 1;

        public bool PrefersFullSpan => false;

        public string Ingredients { get; private set; }

        public float ServingsQuantity
        {
            get => _servingsQuantity;
            // Each set rebuilds the text and then raises change for Ingredients, even when the
            // value is unchanged.
            set
            {
                _servingsQuantity = value;
                UpdateIngredients();
                RaisePropertyChanged(nameof(Ingredients));
            }
        }

        public IngredientsRecipeViewModel(IList<Ingredient> ingredients,
                                          IPluralizer pluralizer,
                                          float servingsQuantity)
        {
            _pluralizer = pluralizer;
            _ingredientsContent = ingredients;
            _defaultServingsQuantity = servingsQuantity;

            // Assigning through the property builds the first text.
            ServingsQuantity = servingsQuantity;
        }

        private void UpdateIngredients()
        {
            // A null or empty list leaves Ingredients as it was, which is null after the first
            // build.
            if (_ingredientsContent is null || !_ingredientsContent.Any())
            {
                return;
            }

            var combineIngredients = new List<string>();
            foreach (Ingredient item in _ingredientsContent)
            {
                var singleIngredient = item.CreateIngrediantString(_pluralizer, _defaultServingsQuantity, ServingsQuantity);
                // Leading whitespace is trimmed from each line.
                combineIngredients.Add(singleIngredient.TrimStart());
            }

            // Two ingredients give their two strings separated by Environment.NewLine.
            Ingredients = string.Join($"{Environment.NewLine}", combineIngredients);
        }
    }
}
