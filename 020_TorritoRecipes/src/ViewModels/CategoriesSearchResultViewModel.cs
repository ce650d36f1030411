/*
 * Pages through the recipes of one category for a result list. PageSize goes to the base, which
 * calls LoadPageAsync with each Pagination. Init must run before the first page loads, because
 * every search uses the stored category id. Each result becomes a light recipe view model carrying
 * its match type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.StatedLoading;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.ViewModels.Items;

namespace Torrito.Recipes.ViewModels
{
    /// <summary>The recipes of one category, page by page; Init names the category.</summary>
    public class CategoriesSearchResultViewModel : BaseLoadingIndicatingPagedContentLoadingViewModel
    {
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;
        private string _categoryId;

        public const int PageSize = 50;

        public CategoriesSearchResultViewModel(IRecipesService recipesService, IPluralizer pluralizer) : base(PageSize)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
        }

        public void Init(string categoryId, string title)
        {
            // A null id throws here, when Init is called, rather than at the first search. The
            // title is used as given.
            _categoryId = categoryId ?? throw new ArgumentNullException(nameof(categoryId));
            ModuleTitle = title;
        }

        protected override async Task<PagedContentLoadResult<INotifyPropertyChanged>> LoadPageAsync(Pagination page)
        {
            var data = await _recipesService.SearchAsync(null, new[] { _categoryId }, page, Cancel()).ConfigureAwait(false);
            // No response, no Data or an empty page all give a result with null content.
            if (data?.Data?.Any() != true) return new PagedContentLoadResult<INotifyPropertyChanged>(null);

            var content = data.Data.Select(d => new RecipeLightViewModel(d.Result, _pluralizer, _recipesService, null, d.MatchType)).ToList<INotifyPropertyChanged>();
            // The second argument is true while CurrentPage is below TotalPagesAvailable: on page
            // 2 of 3 it is true, and on page 3 of 3 it is false.
            return new PagedContentLoadResult<INotifyPropertyChanged>(content, data.CurrentPage < data.TotalPagesAvailable);
        }
    }
}
