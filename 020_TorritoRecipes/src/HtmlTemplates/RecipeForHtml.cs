/*
 * Builds the print view of a whole recipe on BaseHtmlTemplate, which is given the pluralizer, the
 * image flag and the recipe, and supplies Creator and Pluralizer. The constructor fills
 * recommendations, utensils, servings, two ingredient columns and one FormulationStepHtml per
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Recipes.Helper;

namespace Torrito.Recipes.HtmlTemplates
{
	public class RecipeForHtml : BaseHtmlTemplate
	{
		private Recipe _recipe;

		/// <summary>
		/// Recomputed on each read, so it shows the time at which the template reads it.
		/// </summary>
		public string Header => $"{_headerTitle} {DateTime.Now}";
		public bool HasUtensils => !string.IsNullOrWhiteSpace(Utensils);
		public bool HasRecommendations => !string.IsNullOrWhiteSpace(Recommendations);
		public string Recommendations { get; }
		public IReadOnlyList<string> FirstIngredients { get; private set; }
		public IReadOnlyList<string> SecondIngredients { get; private set; }
		public List<FormulationStepHtml> FormulationSteps { get; private set; }
		public string Utensils { get; private set; }

		private string _headerTitle => "APP__RECIPES_PRINT_RECIPE__INFO".Localize();

		public RecipeForHtml(Recipe recipe, IPluralizer pluralizer, bool includeImages) : base(pluralizer, includeImages, recipe)
		{
			_recipe = recipe ?? throw new ArgumentNullException(nameof(recipe));
			FormulationSteps = new List<FormulationStepHtml>();
			Recommendations = recipe.Recommendation;
			CreateUtensils();
			CreateServings(_recipe.Servings);
			// A recipe without servings formats its ingredients with a quantity of 0.
			CreateIngredients(recipe.Ingredients.ToList(), recipe.Servings?.Quantity ?? 0);
			CreateFormulationSteps(_recipe.FormulationSteps);
		}

		private void CreateFormulationSteps(IReadOnlyList<FormulationStep> formulationSteps)
		{
			foreach (var formulationStep in formulationSteps)
			{
				// Each step gets the same total and creator, so its label can show its position
				// among all steps.
				FormulationSteps.Add(new FormulationStepHtml(formulationStep, _recipe.FormulationSteps.Count(), Creator, _recipe?.Servings?.Quantity ?? 0 , Pluralizer));
			}
		}

		private void CreateIngredients(List<Ingredient> ingredientsList, float servingsQuantity)
		{
			// With no ingredients, both column lists stay null rather than empty.
			if (ingredientsList?.Any() != true) return;
			List<string> list = new List<string>();
			foreach (var ingrediant in ingredientsList)
			{
				var ingredStr = ingrediant.CreateIngrediantString(Pluralizer, servingsQuantity , servingsQuantity);
				list.Add(ingredStr.TrimStart());
			}

			// The first column takes the extra item on odd counts: 5 items give lineBreak 3, so 3
			// and 2.
			int lineBreak = (list.Count + 1) / 2;

			FirstIngredients = list.Take(lineBreak).ToList();
			SecondIngredients = list.Skip(lineBreak).ToList();
		}
   
		private void CreateUtensils()
		{
			string tmp = string.Empty;
			tmp = string.Join(", ", _recipe.Utensils);

		    // Left null when the recipe lists no utensils, so HasUtensils is false.
		    if (!String.IsNullOrWhiteSpace(tmp))
		    {
		        Utensils = tmp;
		    }
		}

	}
}
