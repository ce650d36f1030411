/*
 * Test environment with a fixed base URI and one-millisecond lifetimes for recipe overviews, the
 * slideshow and single recipes, so data cached with them goes stale almost at once. The
 * health-fact lifetime keeps the base five days.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Recipes.Extensions;
using Torrito.Core.Serialization;

namespace Torrito.Core.Recipes.Environment
{
    public class UITestApiEnvironment : BaseApiEnvironment
    {
        public UITestApiEnvironment(IKeyValueCacheService cacheService) 
            : base(cacheService)
        {
        }

        protected override Uri BaseUri => new Uri("https://rest.cooking-cloud.example/cooking/v2/");

        public override Task<TimeSpanExtension> GetRecipesOverviewCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            // Still passes through BuildTimeSpan, so a lifetime stored in the key-value service
            // replaces this one-millisecond default.
            return BuildTimeSpan(TimeSpan.FromMilliseconds(1), ct);
        }

        public override Task<TimeSpanExtension> GetSlideshowCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            return BuildTimeSpan(TimeSpan.FromMilliseconds(1), ct);
        }

        public override Task<TimeSpanExtension> GetRecipesItemCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            return BuildTimeSpan(TimeSpan.FromMilliseconds(1), ct);
        }
    }
}
