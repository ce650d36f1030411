/*
 * Turns a RecipeLight into display-ready strings for a recipe header: title, thumbnail, main tag
 * colour and name, creator label, rating, and duration lines. The constructor copies the plain
 * values and then derives the duration strings from the recipe's primary durations through the
 * pluralizer. The servings text is filled only when a caller invokes CreateServings after
 * construction. Section titles are localized again on every read. HasImage depends on both the
 * image value and the includeImages flag passed to the constructor.
 */
namespace Torrito.Recipes.HtmlTemplates
{
    using Torrito.Application.Base.StringLocalizationExtensions;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Extensions;
    using Torrito.Core.Recipes.Pluralization;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DtoCreatorType = Torrito.Core.Recipes.Dto.CreatorType;

    public class BaseHtmlTemplate
    {
        public string RecipeTitle { get; }

        public string Creator { get; set; }

        public Rating Rating { get; set; }

        public string RecipeImage { get; set; }

        public string TagColor { get; set; }

        public string TagTitle { get; set; }

        public string ActiveDuration { get; set; }

        public string Duration { get; set; }

        public string Servings { get; set; }

        public RecipeLight RecipeLight { get; private set; }

        public bool HasDuration => !string.IsNullOrWhiteSpace(Duration);

        public bool HasActiveDuration => !string.IsNullOrWhiteSpace(ActiveDuration);

        /// <summary>
        /// An image counts only when it is non-blank and includeImages was true at construction, so
        /// a template can suppress images even when the recipe has a thumbnail.
        /// </summary>
        public bool HasImage => !string.IsNullOrWhiteSpace(RecipeImage) && _includeImages;

        private bool _includeImages { get; }

        public IPluralizer Pluralizer { get; }

        public string UtensilsTitle => "APP__RECIPES_UTENSILS__INFO".Localize();

        public string IngredientsTitle => "APP__RECIPES_INGREDIENTS__INFO".Localize();

        public string FormulationStepsTitle => "APP__RECIPES_INSTRUCTIONS__INFO".Localize();

        public string RecommendationsTitle => "APP__RECIPES_RECOMMENDATION__INFO".Localize();

        public BaseHtmlTemplate(IPluralizer pluralizer, bool includeImages, RecipeLight recipe)
        {
            Pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            RecipeLight = recipe ?? throw new ArgumentNullException(nameof(recipe));
            _includeImages = includeImages;
            RecipeTitle = recipe.Title;
            RecipeImage = recipe.ThumbnailImage.ToString();
            // MainTag must be a CommonTag here, because the as-cast yields null for any other type
            // and the member access then throws.
            TagColor = (recipe.MainTag as CommonTag).Color.ToString();
            TagTitle = (recipe.MainTag as CommonTag).Name;
            // Torrito and Kitchen Stories map to their own labels; every other creator value, including new
            // ones, falls back to the Unknown label.
            Creator = recipe.Creator switch
            {
                CreatorType.Torrito => DtoCreatorType.Torrito.GetEnumMemberValue(),
                CreatorType.KitchenStories => DtoCreatorType.KitchenStories.GetEnumMemberValue(),
                _ => DtoCreatorType.Unknown.GetEnumMemberValue(),
            };
            Rating = recipe.Rating;
            // Must run after RecipeLight and Pluralizer are assigned, since CreateDurations reads
            // both.
            CreateDurations();
        }

        public void CreateServings(Servings servings)
        {
            var quantity = servings != null ? (int)servings.Quantity : 1;
            // A null servings argument leaves Servings empty. Otherwise the localized pattern is
            // formatted with the quantity converted to int, for example a quantity of 4 fills the
            // pattern's first placeholder with 4.
            Servings = servings != null ? string.Format("APP__RECIPES_SERVINGS__INFO".Localize(), quantity) : string.Empty;
        }

        private void CreateDurations()
        {
            var durations = RecipeLight
                .Durations
                .Where(d => d.IsPrimary)
                .ToArray();
            var durationStrings = durations.Any() ? DurationsToString(durations, Pluralizer) : new List<string>();
            // The first primary duration becomes Duration. Example: primaries [Total 45 min,
            // Active 20 min] give Duration "Total: 45 min…" and ActiveDuration "Active: 20 min…".
            Duration = durationStrings.Count >= 1 ? durationStrings[0] : string.Empty;
            // ActiveDuration is set only when there are exactly two primary durations; with one,
            // or with three or more, it stays empty.
            ActiveDuration = durationStrings.Count == 2 ? durationStrings[1] : string.Empty;
        }

        private List<string> DurationsToString(Duration[] durations, IPluralizer pluralizer)
        {
            var durationStrings = new List<string>();

            for (var i = 0; i < durations.Length; i++)
            {
                durationStrings.Add(DurationToString(durations[i], pluralizer));
            }

            return durationStrings;
        }

        /// <summary>
        /// Produces "Title: Value unit", where the pluralizer picks the unit's form from the
        /// numeric value, such as singular for 1 and plural for 20.
        /// </summary>
        protected string DurationToString(Duration duration, IPluralizer pluralizer) => $"{duration.Title}: {duration.Value} {pluralizer.PluralFormFor(duration.Value, duration.Unit)}";
    }
}
