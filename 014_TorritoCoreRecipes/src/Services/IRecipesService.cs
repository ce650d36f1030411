/*
 * Declares the asynchronous recipe API: favorites, tag groups, search, single recipes with their
 * notes, ratings and similars, the purchase list, the slideshow, videos, health-encyclopedia items
 * and sending a program to an appliance. Every method takes an optional CancellationToken. Every
 * call that returns an ApiResponse except GetUsersPurchaseListAsync also takes an optional
 * Pagination. The using aliases make Recipe, HealthEncyclopediaItem, PurchaseListEntry and
 * SlideshowElement refer to the RecipesModels types, because an alias takes precedence over names
 * brought in by the namespace imports.
 */
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Dto;
using Recipe = Torrito.Core.Model.Model.RecipesModels.Recipe;
using HealthEncyclopediaItem = Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem;
using PurchaseListEntry = Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry;
using SlideshowElement = Torrito.Core.Model.Model.RecipesModels.SlideshowElement;

namespace Torrito.Core.Recipes.Services
{
    /// <summary>
    /// Recipe API
    /// </summary>
    public interface IRecipesService
    {
        /// <summary>
        /// AddFavoriteAsync and DeleteFavoriteAsync return a plain Task with no success flag,
        /// unlike the bool-returning purchase-list, rating and appliance calls.
        /// </summary>
        Task AddFavoriteAsync(string recipeId, CancellationToken ct = default(CancellationToken));

        Task<ApiResponse<SearchResult<RecipeLight>>> GetFavoritesAsync(Pagination pagination = null, CancellationToken ct = default(CancellationToken));

        Task DeleteFavoriteAsync(string recipeId, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This call needs both the fact id and the encyclopedia name. It returns the item directly
        /// rather than wrapped in an ApiResponse.
        /// </summary>
        Task<HealthEncyclopediaItem> GetHealthEncyclopediaItemAsync(string healthFactId, string healthEncyclopedia, CancellationToken ct = default(CancellationToken));

        Task<ApiResponse<TagGroup>> GetTagGroupsAsync(Pagination pagination = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The program is identified by an int, unlike the string recipe ids used elsewhere. The
        /// bool result is the only outcome this call reports.
        /// </summary>
        Task<bool> SendProgramToApplianceAsync(int programId, string fabricationNumber, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// scalingFactor is a float, and this contract sets no range for it.
        /// </summary>
        Task AddRecipeToUsersPurchaseListAsync(string recipeId, float scalingFactor, CancellationToken ct = default(CancellationToken));

        Task<ApiResponse<PurchaseListEntry>> GetUsersPurchaseListAsync(CancellationToken ct = default(CancellationToken));

        Task<bool> RemoveRecipeFromUsersPurchaseListAsync(string recipeId, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This overload is chosen whenever the first argument is an int. No unit for maxAge is
        /// fixed here.
        /// </summary>
        Task<ApiResponse<SearchResult<RecipeLight>>> SearchAsync(int maxAge,
                                                                 Pagination pagination = null,
                                                                 CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The type is written as System.Collections.Generic.List because that namespace is not
        /// imported in this file. One groceryId is addressed together with all the given recipeIds.
        /// </summary>
        Task<bool> ToggleGroceryFromUsersPurchaseListAsync(System.Collections.Generic.List<string> recipeIds, string groceryId, bool isChecked,
                                                            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// In both string-terms overloads every parameter is optional. A call that passes neither
        /// tagIds nor tags, or passes an untyped null for them, therefore cannot choose between
        /// them and does not compile. Name the argument (tagIds: or tags:) or pass a typed value to
        /// select one.
        /// </summary>
        Task<ApiResponse<SearchResult<RecipeLight>>> SearchAsync(string terms = null,
                                                                 string[] tagIds = null,
                                                                 Pagination pagination = null,
                                                                 CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// This overload takes BaseTag objects instead of plain tag id strings.
        /// </summary>
        Task<ApiResponse<SearchResult<RecipeLight>>> SearchAsync(string terms = null,
                                                                 BaseTag[] tags = null,
                                                                 Pagination pagination = null,
                                                                 CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// The caller supplies its own URL parameter text instead of terms or tags, and the results
        /// are still paginated.
        /// </summary>
        Task<ApiResponse<SearchResult<RecipeLight>>> GetRecipesByUrlParameter(string urlParam, Pagination pagination = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Returns the aliased model Recipe directly. The optional param string has no shape fixed
        /// by this contract.
        /// </summary>
        Task<Recipe> GetAsync(string id, string param = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Updating notes returns a plain Task, while updating the rating returns bool. The int
        /// rating has no range set here.
        /// </summary>
        Task UpdateUsersNotesForRecipeAsync(string recipeId, string notes, CancellationToken ct = default(CancellationToken));

        Task<bool> UpdateUsersRatingForRecipeAsync(string recipeId, int rating, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Similar recipes come back in the same paginated RecipeLight shape as search results.
        /// </summary>
        Task<ApiResponse<SearchResult<RecipeLight>>> GetSimilarsAsync(string recipeId,
                                                                      Pagination pagination = null,
                                                                      CancellationToken ct = default(CancellationToken));

        Task<ApiResponse<SlideshowElement>> GetSlideshowAsync(Pagination pagination = null, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Both filters are optional. type is a nullable VideoType, so the video kind can be left
        /// out, and the elements returned are BaseVideo.
        /// </summary>
        Task<ApiResponse<BaseVideo>> GetVideosAsync(string terms = null, VideoType? type = null, Pagination pagination = null, CancellationToken ct = default(CancellationToken));
    }
}
