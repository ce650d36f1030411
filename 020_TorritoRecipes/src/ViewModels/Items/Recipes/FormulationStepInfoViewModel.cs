/*
 * Text item of a formulation step, built either from a given text and info type or from a list of
 * ingredients. The ingredient form keeps the ingredients, the pluralizer and the quantity it was
 * built for, so UpdateQuantity can rebuild the joined text for a new quantity. The plain-text form
 * keeps its text as given. Both forms sit in column 1 unless full span is chosen.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Recipes.Enums;
using Torrito.Recipes.Helper;
using System;
using System.Collections.Generic;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class FormulationStepInfoViewModel : BaseFormulationStepItemViewModel
    {
        /// <summary>
        /// Quantity the item was built for; it is passed to CreateIngrediantString together with
        /// every new quantity.
        /// </summary>
        private readonly float _defaultQuantity;

        private readonly IReadOnlyList<Ingredient> _ingredients;
        private readonly IPluralizer _pluralizer;

        public string Text { get; private set; }

        public FormulationStepInfoType InfoType { get; private set; }

        public FormulationStepInfoViewModel(IPluralizer pluralizer, IReadOnlyList<Ingredient> ingredients, float quantity, int formulationSteNumber, bool hasImage, bool preferredFullSpan)
            : base(formulationSteNumber, hasImage, 1, preferredFullSpan)
        {
            _pluralizer = pluralizer;
            _defaultQuantity = quantity;
            _ingredients = ingredients;

            InfoType = FormulationStepInfoType.Ingredients;
            UpdateText();
        }

        public FormulationStepInfoViewModel(string text, FormulationStepInfoType infoType, int formulationSteNumber, bool hasImage, bool preferredFullSpan)
            : base(formulationSteNumber, hasImage, 1, preferredFullSpan)
        {
            Text = text;
            InfoType = infoType;
        }

        /// <summary>
        /// Each ingredient's string is trimmed, and the strings are joined with ", ". With no new
        /// quantity, the stored quantity is used for both arguments. A null ingredient list sets an
        /// empty text and raises no change notice.
        /// </summary>
        private void UpdateText(float? newQuantity = null)
        {
            if (_ingredients == null)
            {
                Text = string.Empty;
                return;
            }

            var textArray = new List<string>();

            foreach (var ingredient in _ingredients)
            {
                var text = ingredient.CreateIngrediantString(_pluralizer, _defaultQuantity, newQuantity ?? _defaultQuantity);
                textArray.Add(text.Trim());
            }

            Text = string.Join(", ", textArray);
            RaisePropertyChanged(nameof(Text));
        }

        public void UpdateQuantity(float quantity)
        {
            // Only the Ingredients type is rebuilt; other info types keep their fixed text.
            if (InfoType == FormulationStepInfoType.Ingredients)
            {
                UpdateText(quantity);
            }
        }
    }
}
