/*
 * Provides what the recipe client needs from its environment: endpoint URIs, JSON serializer
 * settings, a default time zone, date formats and cache lifetimes. Every URI and cache lifetime
 * comes back as a Task and takes a CancellationToken, so an implementation can resolve them
 * asynchronously. The serializer settings, time zone and date formats are plain synchronous
 * properties.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Environment
{
    public interface IApiEnvironment
    {
        Task<Uri> GetFavoritesResource(CancellationToken ct);

        Task<Uri> GetGroupsResource(CancellationToken ct);

        Task<Uri> GetProgramsResource(CancellationToken ct);

        Task<Uri> GetPurchaseListResource(CancellationToken ct);

        Task<Uri> GetGroceriesOfPurchaseListResource(CancellationToken ct);

        Task<Uri> GetRecipesResource(CancellationToken ct);

        Task<Uri> GetNotesOfRecipesResource(CancellationToken ct);

        /// <summary>
        /// The similars, rating and user-notes resources take a recipe id, so their URI is tied to
        /// one recipe. The other resource getters take no id.
        /// </summary>
        Task<Uri> GetSimilarsOfRecipesResource(string recipeId, CancellationToken ct);

        Task<Uri> GetRatingOfRecipesResource(string recipeId, CancellationToken ct);

        Task<Uri> GetSlideshowResource(CancellationToken ct);

        Task<Uri> GetVideosResource(CancellationToken ct);

        Task<Uri> GetUserNotesResource(string recipeId, CancellationToken ct);

        JsonSerializerSettings JsonSerializerSettings { get; }

        TimeZoneInfo DefaultTimeZoneInfo { get; }

        string[] DateFormats { get; }

        /// <summary>
        /// There are four cache lifetimes: recipe overviews, single recipe items, the slideshow and
        /// health-fact detail items. Each is typed as TimeSpanExtension.
        /// </summary>
        Task<TimeSpanExtension> GetRecipesOverviewCacheExpiration(CancellationToken ct);

        Task<TimeSpanExtension> GetRecipesItemCacheExpiration(CancellationToken ct);

        Task<TimeSpanExtension> GetSlideshowCacheExpiration(CancellationToken ct);

        Task<TimeSpanExtension> GetHealthFactDetailItemCacheExpiration(CancellationToken ct);
    }
}
