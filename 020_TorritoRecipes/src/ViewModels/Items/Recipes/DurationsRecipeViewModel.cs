/*
 * Turns a recipe's durations into display pairs of the duration and its text, shown in column 0.
 * The constructor checks its inputs, keeps only durations with a title, sorts them by type, and
 * formats each through DurationToString with the pluralizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class DurationsRecipeViewModel : PropertyChangedBase, IColumnPreferring
    {
        public int PreferredColumn => 0;

        public bool PrefersFullSpan => false;

        public List<Tuple<Duration,string>> DisplayableDurations { get; }

        public DurationsRecipeViewModel(Recipe recipe,
                                        IPluralizer pluralizer)
        {
            // A null recipe, a null duration list or a null pluralizer each throw
            // ArgumentNullException, and an empty duration list throws ArgumentException.
            if (recipe == null)
            {
                throw new ArgumentNullException(nameof(recipe));
            }

            if (recipe.Durations == null)
            {
                throw new ArgumentNullException(nameof(recipe.Durations));
            }

            if (pluralizer == null)
            {
                throw new ArgumentNullException(nameof(pluralizer));
            }

            if (recipe.Durations.Count <= 0)
            {
                throw new ArgumentException($"There are no durations on recipe {recipe.Id}", nameof(recipe));
            }

            // Null entries and entries with a blank title are left out, so a recipe whose
            // durations all lack titles ends with an empty list rather than an exception.
            var displayableDurations = recipe.Durations
                                             .Where(d => d != null && !string.IsNullOrWhiteSpace(d.Title))
                                             .OrderBy(d => d.DurationType)
                                             .ToArray();

            if (!displayableDurations.Any())
            {
                DisplayableDurations = new List<Tuple<Duration,string>>(0);
                return;
            }

            DisplayableDurations = displayableDurations.Select(d =>  new Tuple<Duration, string>(d, DurationToString(d, pluralizer)))
                                                       .ToList();
        }

        /// <summary>
        /// Appends "Title: " when the title is not blank, then the value, a space and the unit form
        /// the pluralizer picks for that value; a duration titled Prep with value 15 gives "Prep:
        /// 15 " followed by the pluralizer's form for 15 of that unit.
        /// </summary>
        protected string DurationToString(Duration duration, IPluralizer pluralizer)
        {
            var builder = new StringBuilder();

            if (!String.IsNullOrWhiteSpace(duration.Title))
            {
                builder.Append(duration.Title);
                builder.Append(": ");
            }

            builder.Append(duration.Value);
            builder.Append(" ");
            builder.Append(pluralizer.PluralFormFor(duration.Value, duration.Unit));

            return builder.ToString();
        }

    }
}
