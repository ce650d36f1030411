/*
 * Builds a RecipeLight from any service recipe, whether a list entry or a full recipe. The
 * registered tag, video and plural forms rules handle the nested parts. Durations, the rating and
 * the release date are converted here. Tags and videos go through ConvertList, and the thumbnail
 * through ConvertIfNotNullOrWhiteSpace.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Torrito.Core.Mapper;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Extensions;
using dto = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    /// <summary>
    /// Maps the fields every service recipe shares (list entries and full recipes) to a light
    /// recipe; the release date is parsed with the environment's formats and time zone.
    /// </summary>
    internal class CommonRecipeRule : BaseNestedMappingRule<dto.ICommonRecipe, model.RecipeLight>
    {
        private readonly IApiEnvironment _environment;

        public CommonRecipeRule(IApiEnvironment env)
        {
            _environment = env ?? throw new ArgumentNullException(nameof(env));
        }

        /// <summary>
        /// These child rules are what GetRule and ConvertList look up by source and target type.
        /// </summary>
        protected override IEnumerable<IMappingRule> GetSupportedRules => new IMappingRule[]
        {
            new MapperBuilder().Create<TagRule>(),
            new MapperBuilder().Create<VideoRule>(),
            new MapperBuilder().Create<PluralFormsRule>()
        };

        protected override model.RecipeLight Map(dto.ICommonRecipe source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null) { return null; }

            var pluralFormsRule = GetRule<dto.PluralForms, model.PluralForms>();
            // Missing durations give an empty list. The duration type is matched by its name, so a
            // service member with no model member of the same name makes Enum.Parse throw
            // ArgumentException.
            var durations = (source.Durations ?? new dto.Duration[0])
                .Select(d => new model.Duration(
                    (model.DurationType)Enum.Parse(typeof(model.DurationType), d.DurationType.ToString()),
                    d.IsPrimary, d.Title, pluralFormsRule.Map(d.Unit, true, ct), d.Value))
                .ToList();

            var raw = source.Ratings?.Raw;
            // The rating stays null when either Ratings or its Raw counts are missing. Each of the
            // five star counts is cast to uint.
            var rating = raw == null ? null : new model.Rating((uint)raw.One, (uint)raw.Two, (uint)raw.Three, (uint)raw.Four, (uint)raw.Five);

            return new model.RecipeLight(
                source.Id,
                source.Creator.ToModelCreatorType(),
                durations,
                source.IsFavorite,
                source.MainTagId,
                rating,
                (byte?)source.Ratings?.User,
                ParseDate(source.ReleaseDate),
                ConvertList<dto.Tag, model.BaseTag>(source.Tags, ct),
                ConvertIfNotNullOrWhiteSpace<Uri>(source.ThumbnailImage),
                source.Title,
                ConvertList<dto.Video, model.BaseVideo>(source.Videos, ct));
        }

        private DateTimeOffset ParseDate(string value)
        {
            // Each format in DateFormats is tried in turn. A value matching none of them throws
            // FormatException, and a null value throws ArgumentNullException.
            var dateTime = DateTime.ParseExact(value, _environment.DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            // The offset is the default time zone's offset at that moment. Two dates in the same
            // zone can therefore get different offsets when daylight saving applies to one of
            // them.
            return new DateTimeOffset(dateTime, _environment.DefaultTimeZoneInfo.GetUtcOffset(dateTime));
        }
    }
}
