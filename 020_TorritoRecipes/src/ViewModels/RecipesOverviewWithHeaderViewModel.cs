/*
 * Lists recipes that are selected by a URL parameter, 50 per page, under a header built from an
 * image, title and tag. Init must be called after construction and before the first load. It
 * stores the parameter and builds HeaderViewModel, and LoadPageAsync throws if the parameter is
 * still blank. Each page is fetched with that parameter and mapped to RecipeLightViewModel items
 * that carry each result's match type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.StatedLoading;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Core.Style.Model;

namespace Torrito.Recipes.ViewModels
{
    public class RecipesOverviewWithHeaderViewModel : BaseLoadingIndicatingPagedContentLoadingViewModel
    {
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;
        private string _urlParameter;
        private Uri _imageUrl;
        private string _title;

        public const int PageSize = 50;

        public RecipeOverviewHeaderViewModel HeaderViewModel { get;  private set; }

        public RecipesOverviewWithHeaderViewModel(IRecipesService recipesService, IPluralizer pluralizer) : base(PageSize)
        {
            // The title given to Init goes only into HeaderViewModel, so ModuleTitle stays empty.
            ModuleTitle = string.Empty;

            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
        }

        public void Init(Uri imageUrl, string title, string urlParameter, string tagName, HexColor tagColor)
        {
            // Init rejects only null for the image, title and parameter. Tag name and color pass
            // through unchecked, and an empty or whitespace parameter is caught only later, in
            // LoadPageAsync.
            _imageUrl = imageUrl ?? throw new ArgumentNullException(nameof(imageUrl));
            _title = title ?? throw new ArgumentNullException(nameof(title));
            _urlParameter = urlParameter ?? throw new ArgumentNullException(nameof(urlParameter));
            HeaderViewModel = new RecipeOverviewHeaderViewModel(title, imageUrl, tagName, tagColor);
        }

        protected override bool ProvidesFallbackContent => false;

        protected override async Task<PagedContentLoadResult<INotifyPropertyChanged>> LoadPageAsync(Pagination page)
        {
            // Catches a load that starts before Init, because the field is still null then.
            if (string.IsNullOrWhiteSpace(_urlParameter))
            {
                throw new ArgumentException("empty value is not allowed. Was Init of this ViewModel called?", nameof(_urlParameter));
            }

            // A first-page load clears old items, so reloading does not duplicate the list.
            if (page.IsMinimum)
            {
                Content.Clear();
            }

            var cancellationToken = Cancel();

            var recipes = await _recipesService.GetRecipesByUrlParameter(_urlParameter, page, cancellationToken).ConfigureAwait(false);

            // A null response, null Data or empty Data all end paging with a result built from
            // null.
            if (recipes?.Data?.Any() != true)
            {
                return new PagedContentLoadResult<INotifyPropertyChanged>(null);
            }

            // The fourth constructor argument is passed as null, and each result's MatchType is
            // forwarded to its item.
            var viewModels = recipes.Data.Select(d => new RecipeLightViewModel(d.Result, _pluralizer, _recipesService, null, d.MatchType)).ToList();
            // For example, CurrentPage 4 with TotalPagesAvailable 4 gives false and stops further
            // loads.
            var hasMorePages = recipes.CurrentPage < recipes.TotalPagesAvailable;

            return new PagedContentLoadResult<INotifyPropertyChanged>(viewModels, hasMorePages);

        }
    }

    /// <summary>
    /// Forwards all four header values unchanged to SlideShowItemViewModel.
    /// </summary>
    public class RecipeOverviewHeaderViewModel : SlideShowItemViewModel
    {
        public RecipeOverviewHeaderViewModel(string title, Uri imageUrl, string tagName, HexColor tagColor)
            :base(title, imageUrl, tagName, tagColor)
        {
        }
    }
}
