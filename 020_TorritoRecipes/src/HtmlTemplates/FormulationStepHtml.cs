/*
 * Turns one recipe formulation step into display strings for a template, with all work done in the
 * constructor. Ingredients becomes an empty string when there are none. Utensils and Settings stay
 * null unless their joined text has visible characters, and the Has* flags report these cases.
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
	public class FormulationStepHtml
	{
		private FormulationStep _formulationStep;
		private readonly int _totalFormulationSteps;
		private readonly float _defaultQuantity;
		private readonly IPluralizer _pluralizer;
		/// <summary>
		/// Stripped from both ends of the joined settings text, so the newline that ends each
		/// device block does not linger.
		/// </summary>
		private char[] _charsToTrim = new char[] { ' ', ',', '\n' };

		public bool HasImage => !string.IsNullOrWhiteSpace(Image);
		public bool HasUtensils => !string.IsNullOrWhiteSpace(Utensils);
		public bool HasIngredients => !string.IsNullOrWhiteSpace(Ingredients);
		public bool HasSettings => !string.IsNullOrWhiteSpace(Settings);

		public string Image { get; private set; }
		public string Creator { get; private set; }
		public string Step { get; private set; }
		public string Utensils { get; private set; }
		public string Ingredients { get; private set; }
		public string Instructions { get; private set; }
		public string Settings { get; private set; }

		public FormulationStepHtml(FormulationStep formulationStep, int totalFormulationSteps, string creator, float quantity, IPluralizer pluralizer)
		{
			// The step must be stored before the Create calls below, since each of them reads it.
			_formulationStep = formulationStep;
			_totalFormulationSteps = totalFormulationSteps;
			_defaultQuantity = quantity;
			_pluralizer = pluralizer;
			Creator = creator;
			Instructions = _formulationStep.Text;
			CreateUtensils();
            CreateIngredients();
			CreateDeviceSettings();
			CreateFormulationStepNumber();
		}

		private void CreateIngredients()
		{
			if (_formulationStep.Ingredients == null || !_formulationStep.Ingredients.Any())
			{
				Ingredients = string.Empty;
				return;
			}

			List<string> list = new List<string>();
			foreach (var ingrediant in _formulationStep.Ingredients)
			{
				// The serving quantity is passed as both quantity arguments; each line is trimmed
				// before the comma join.
				var ingredStr = ingrediant.CreateIngrediantString(_pluralizer,_defaultQuantity , _defaultQuantity);
				list.Add(ingredStr.Trim());
			}

			Ingredients = string.Join(", ", list);   
		}

		private void CreateFormulationStepNumber()
		{
			try
			{
				// The step number and total fill {0} and {1}; a localized pattern that uses {2}
				// makes string.Format throw FormatException.
				Step = string.Format("APP__RECIPES_STEPS__INFO".Localize(), _formulationStep.Number, _totalFormulationSteps);
			}
			catch (FormatException)
			{
				// The retry shifts the number and total to {1} and {2}: for the pattern "Step {1}
				// of {2}", step 3 of 5 gives "Step 3 of 5".
				Step = string.Format("APP__RECIPES_STEPS__INFO".Localize(), "", _formulationStep.Number, _totalFormulationSteps);
			}
		}

		private void CreateDeviceSettings()
		{
			// Block A with text x becomes "A\nx\n", and blocks are joined by newlines before
			// trimming.
			string tmp = string.Join("\n", _formulationStep.Settings.Select(settings => { return $"{settings.DeviceType}\n{string.Join("\n", settings.Text)}\n"; })).Trim(_charsToTrim) ?? string.Empty;
		    if (!string.IsNullOrWhiteSpace(tmp))
		    {
		        Settings = tmp;
		    }
		}

		private void CreateUtensils()
		{
			// Left null, not empty, when nothing is listed, which makes HasUtensils false.
			string tmp = string.Join(", ", _formulationStep.Utensils) ?? string.Empty;
		    if (!string.IsNullOrWhiteSpace(tmp))
		    {
		        Utensils = tmp;
		    }
		}
	}
}
