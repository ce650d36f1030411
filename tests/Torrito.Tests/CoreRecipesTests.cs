using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RecipesCloud;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Exceptions;
using Torrito.Core.Recipes.Services;
using Torrito.Core.Serialization;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// Recipes read from the recipes cloud stand-in through 014's service, client and mappers,
    /// joined as the recipes module joins them.
    /// </summary>
    public class CoreRecipesTests : IDisposable
    {
        readonly RecipesCloudServer _server;
        readonly RecipesService _service;

        public CoreRecipesTests() : this(null) { }

        CoreRecipesTests(string data)
        {
            _server = new RecipesCloudServer(0, data);
            var environmentService = new EnvironmentService(null, _server.BaseUrl, _server.BaseUrl);
            var restClient = new RestClient(environmentService, null);
            _service = new RecipesService(new NoCachingRestClient(restClient, RecipeLanguageService.FallbackLanguage),
                new ApiEnvironment(new UserSettings(), environmentService), restClient);
        }

        public void Dispose() => _server.Dispose();

        [Fact]
        public async Task SearchMapsHitsWithMatchTypesAndPaging()
        {
            var result = await _service.SearchAsync("vegetable soup", (string[])null, Pagination.First(1));

            Assert.Equal((1, 2, 2, 1, 1), (result.CurrentPage, result.TotalItemsAvailable, result.TotalPagesAvailable, result.PerfectMatches, result.PartialMatches));
            var hit = Assert.Single(result.Data);
            Assert.Equal((MatchType.Perfect, "Vegetable soup", CreatorType.KitchenStories), (hit.MatchType, hit.Result.Title, hit.Result.Creator));
            Assert.Equal("Vegetarian", ((CommonTag)hit.Result.MainTag).Name);
            Assert.Equal(DurationType.Overall, hit.Result.Durations.Single().DurationType);

            var desserts = await _service.SearchAsync(null, new[] { "t-dessert" });
            Assert.Equal("r3", desserts.Data.Single().Result.Id);
        }

        [Fact]
        public async Task RecipeDetailsAreMappedWithStepsIngredientsAndHealthEncyclopedia()
        {
            var recipe = await _service.GetAsync("r1");

            Assert.Equal(new DateTimeOffset(2024, 3, 1, 0, 0, 0, TimeSpan.Zero), recipe.ReleaseDate);
            Assert.Equal(new[] { typeof(CommonTag), typeof(HealthTag), typeof(HiddenTag) }, recipe.Tags.Select(t => t.GetType()));
            Assert.IsType<RecipeVideo>(recipe.Videos.Single());
            Assert.Equal(4.33, recipe.Rating.Average, 2);
            var step = recipe.FormulationSteps[1];
            Assert.Equal((TimeSpan.FromMinutes(40), "180 °C"), (step.Timers.Single().Duration, step.Settings.Single().Text[1]));
            Assert.Equal("courgettes", recipe.Ingredients[0].Grocery.Name.Other);
            Assert.Equal(NutritionType.SaturatedFattyAcids_FS, recipe.NutritionFacts.Facts[1].Parts.Single().Type);
            Assert.Equal(4, recipe.Servings.Quantity);

            var health = await _service.GetHealthEncyclopediaItemAsync("h-fibre", recipe.HealthEncyclopedia.ToString());
            Assert.Equal("Fibre", health.Title);
        }

        [Fact]
        public async Task TagGroupsAreMappedWithTheirTags()
        {
            var groups = await _service.GetTagGroupsAsync();

            Assert.Equal(new[] { "Diet", "Course" }, groups.Data.Select(g => g.Name));
            Assert.IsType<HealthTag>(groups.Data[0].Tags[1]);
            Assert.Equal("#7BB661", ((CommonTag)groups.Data[0].Tags[0]).Color.ToString());
        }

        [Fact]
        public async Task SlideshowElementsAreMappedWithOptionalTag()
        {
            var slides = await _service.GetSlideshowAsync();

            Assert.Equal(2, slides.Data.Count);
            Assert.Equal(("Vegetarian", _server.BaseUrl + "recipes/?tags=t-veg"), (slides.Data[0].Tag.Name, slides.Data[0].Target.ToString()));
            Assert.Null(slides.Data[1].Tag);
        }

        [Fact]
        public async Task MalformedOrFailedAnswersTakeTheErrorPaths()
        {
            var data = JObject.Parse(RecipesCloudServer.DefaultData);
            ((JObject)data["recipes"][0]).Remove("title");
            var broken = new CoreRecipesTests(data.ToString());
            try
            {
                await Assert.ThrowsAsync<ResponseProcessingFailedException>(() => broken._service.GetAsync("r1"));
                await Assert.ThrowsAsync<UnexpectedHttpStatusException>(() => broken._service.GetAsync("unknown"));
            }
            finally
            {
                broken.Dispose();
            }
        }

        /// <summary>User settings kept in memory; a missing key throws KeyNotFoundException as the cache does.</summary>
        class UserSettings : IKeyValueCacheService
        {
            readonly Dictionary<string, object> _values = new Dictionary<string, object>();

            public Task<T> GetObjectAsync<T>(string key, CancellationToken ct = default) =>
                _values.TryGetValue(key, out var value) ? Task.FromResult((T)value) : throw new KeyNotFoundException(key);

            public Task InsertObjectAsync<T>(string key, T value, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default)
            {
                _values[key] = value;
                return Task.CompletedTask;
            }

            public Task<IEnumerable<T>> GetAllObjectsAsync<T>(CancellationToken ct = default) => throw new NotSupportedException();
            public Task<IDictionary<string, T>> GetObjectsAsync<T>(IEnumerable<string> keys, CancellationToken ct = default) => throw new NotSupportedException();
            public Task InsertObjectsAsync<T>(IDictionary<string, T> keyValuePairs, DateTimeOffset? absoluteExpiration = null, CancellationToken ct = default) => throw new NotSupportedException();
            public Task InvalidateAsync(string key, CancellationToken ct = default) => throw new NotSupportedException();
            public Task InvalidateAsync(IEnumerable<string> keys, CancellationToken ct = default) => throw new NotSupportedException();
            public Task InvalidateObjectAsync<T>(string key, CancellationToken ct = default) => throw new NotSupportedException();
            public Task InvalidateObjectsAsync<T>(IEnumerable<string> keys, CancellationToken ct = default) => throw new NotSupportedException();
            public Task InvalidateAllAsync(CancellationToken ct = default) => throw new NotSupportedException();
            public Task InvalidateAllObjectsAsync<T>(CancellationToken ct = default) => throw new NotSupportedException();
        }
    }
}
