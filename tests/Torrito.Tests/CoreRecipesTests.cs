/*
 * Checks the recipes service that the app's module builds. Search with paging and match types,
 * recipe details, tag groups and the slideshow are read from a RecipesCloud server and mapped into
 * the model types. All tests share one RecipesApp fixture, so they use the same module, service
 * and GlobalAppContext. The last test builds its own ApiEnvironment and RecipesService from that
 * context, points them at a second server with altered data to drive the error paths, and shows
 * that both services share the rating address.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RecipesCloud;
using Torrito.Application.Base;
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
    /// Recipes read from the recipes cloud stand-in through 014's service, client and mappers, as
    /// the recipes module joins them once the app has started (see examples/Recipes).
    /// </summary>
    [Collection("Android host")]
    public class CoreRecipesTests : IClassFixture<RecipesTests.RecipesApp>
    {
        /// <summary>
        /// Created once for the whole class; every test uses the RecipesService of its module.
        /// </summary>
        readonly RecipesTests.RecipesApp _app;
        readonly IRecipesService _service;

        public CoreRecipesTests(RecipesTests.RecipesApp app)
        {
            _app = app;
            _service = app.Module.RecipesService;
        }

        [Fact]
        public async Task SearchMapsHitsWithMatchTypesAndPaging()
        {
            // One item per page: two hits in total give two pages, and page 1 holds the single
            // perfect match.
            var result = await _service.SearchAsync("vegetable soup", (string[])null, Pagination.First(1));

            Assert.Equal((1, 2, 2, 1, 1), (result.CurrentPage, result.TotalItemsAvailable, result.TotalPagesAvailable, result.PerfectMatches, result.PartialMatches));
            var hit = Assert.Single(result.Data);
            Assert.Equal((MatchType.Perfect, "Vegetable soup", CreatorType.KitchenStories), (hit.MatchType, hit.Result.Title, hit.Result.Creator));
            Assert.Equal("Vegetarian", ((CommonTag)hit.Result.MainTag).Name);
            Assert.Equal(DurationType.Overall, hit.Result.Durations.Single().DurationType);

            // No search text, only a tag id; r3 is the only recipe the search returns for it.
            var desserts = await _service.SearchAsync(null, new[] { "t-dessert" });
            Assert.Equal("r3", desserts.Data.Single().Result.Id);
        }

        [Fact]
        public async Task RecipeDetailsAreMappedWithStepsIngredientsAndNutrition()
        {
            var recipe = await _service.GetAsync("r1");

            Assert.Equal(new DateTimeOffset(2024, 3, 1, 0, 0, 0, TimeSpan.Zero), recipe.ReleaseDate);
            Assert.Equal(new[] { typeof(CommonTag), typeof(HealthTag), typeof(HiddenTag) }, recipe.Tags.Select(t => t.GetType()));
            Assert.IsType<RecipeVideo>(recipe.Videos.Single());
            // The average is compared to two decimal places.
            Assert.Equal(4.33, recipe.Rating.Average, 2);
            var step = recipe.FormulationSteps[1];
            // A step setting's program link is absolute: the server's BaseUrl followed by
            // programs/12.
            Assert.Equal((TimeSpan.FromMinutes(40), "180 °C", _app.RecipesCloud.BaseUrl + "programs/12"), (step.Timers.Single().Duration, step.Settings.Single().Text[1], step.Settings.Single().Program));
            Assert.Equal("courgettes", recipe.Ingredients[0].Grocery.Name.Other);
            Assert.Equal(NutritionType.SaturatedFattyAcids_FS, recipe.NutritionFacts.Facts[1].Parts.Single().Type);
            Assert.Equal(4, recipe.Servings.Quantity);
        }

        [Fact]
        public async Task TagGroupsAndSlideshowAreMappedWithTheirTags()
        {
            var groups = await _service.GetTagGroupsAsync();
            var slides = await _service.GetSlideshowAsync();

            Assert.Equal(new[] { "Diet", "Course" }, groups.Data.Select(g => g.Name));
            Assert.IsType<HealthTag>(groups.Data[0].Tags[1]);
            Assert.Equal("#7BB661", ((CommonTag)groups.Data[0].Tags[0]).Color.ToString());
            // The slide's target comes back as a Uri whose text is the app's own recipes link with
            // the tag as query.
            Assert.Equal(("Vegetarian", "torrito://recipes/?tags=t-veg"), (slides.Data[0].Tag.Name, slides.Data[0].Target.ToString()));
            Assert.Null(slides.Data[1].Tag);
        }

        [Fact]
        public async Task AnotherRecipesCloudIsReachedOverTheSameUserSettings_ItsMalformedAnswersTakeTheErrorPaths()
        {
            await _service.GetAsync("r1");
            // The default data with "title" removed from its first recipe; reading r1 from this
            // server is then expected to fail in processing.
            var data = JObject.Parse(RecipesCloudServer.DefaultData);
            ((JObject)data["recipes"][0]).Remove("title");
            using (var other = new RecipesCloudServer(0, data.ToString()))
            {
                // As the module builds its environment at the next start, after TORRITO_RECIPES_URL changed.
                var context = GlobalAppContext.Instance;
                // Same user settings and REST URL as the app, but the recipes URL of the second
                // server, so only the recipes resource moves.
                var environment = new ApiEnvironment((IKeyValueCacheService)context.UserSettings, new EnvironmentService(context.SessionStore, context.EnvironmentService.RestUrl, other.BaseUrl));
                var service = new RecipesService(_app.Module.RestClientWrapper, environment, context.RestClient);

                Assert.Equal(new Uri(other.BaseUrl + "recipes/"), await environment.GetRecipesResource(default));
                // A recipe without a title fails while its answer is processed; an unknown id
                // fails on its HTTP status instead.
                await Assert.ThrowsAsync<ResponseProcessingFailedException>(() => service.GetAsync("r1"));
                await Assert.ThrowsAsync<UnexpectedHttpStatusException>(() => service.GetAsync("unknown"));

                // A rating address set for a recipe is where the app's rating of that recipe goes.
                await environment.SetRatingOfRecipesResource("r2", new Uri(other.BaseUrl + "recipes/r2/rating/"));
                // The rating address stored through the second environment is found by the app's
                // own service as well, because both read the same user settings; the rating of 5
                // therefore reaches the second server and is read back there.
                Assert.True(await _service.UpdateUsersRatingForRecipeAsync("r2", 5));
                Assert.Equal((byte?)5, (await service.GetAsync("r2")).RatingOfCurrentUser);
            }
        }
    }
}
