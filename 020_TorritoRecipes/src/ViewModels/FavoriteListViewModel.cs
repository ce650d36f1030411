/*
 * Shows the user's favorite recipes, 50 per page, and keeps the list in step with favorite toggles
 * made on other screens. The constructor subscribes to ViewModelObservable. OnNext takes a recipe
 * item or a recipe detail view model, reads its id and favorite flag, and passes them to
 * AddOrRemoveFromList. Unfavorited items are moved from Content into _removedItems so that
 * re-favoriting can restore them without a reload. Dispose ends the subscription before the base
 * class is disposed.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Application.Base.StatedLoading;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.RecipeDetails;

using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;
using Torrito.Recipes.Observer.ViewModels;
using Torrito.Telemetry;

namespace Torrito.Recipes.ViewModels
{
    public class FavoriteListViewModel : BaseLoadingIndicatingPagedContentLoadingViewModel, IObserver<object>
    {
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;
        private readonly ITelemetryService _telemetryService;
        private IDisposable _subscription;
        public const int PageSize = 50;
        /// <summary>
        /// Items taken out of Content after being unfavorited, kept so re-favoriting can put the
        /// same instance back; an entry leaves this list only when it is restored.
        /// </summary>
        private List<RecipeLightViewModel> _removedItems;

        public FavoriteListViewModel(IRecipesService recipesService, IPluralizer pluralizer, ITelemetryService telemetryService) : base(PageSize)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            _subscription = ViewModelObservable.Instance.Subscribe(this);
            _removedItems = new List<RecipeLightViewModel>();

            ModuleTitle = "APP__RECIPES_FAVORITES__INFO".Localize();
            LoadEmptyContentMessage = "APP__RECIPES_FAVOURITES_EMPTY__INFO".Localize();
        }

        public void TrackScreen() => _telemetryService.SendScreenView("Recipes favourites");

        protected override bool ProvidesFallbackContent => false;

        protected override async Task<PagedContentLoadResult<INotifyPropertyChanged>> LoadPageAsync(Pagination page)
        {
            // A first-page load starts from an empty list, so a refresh does not append to stale
            // items; the clear happens before the request is awaited.
            if (page.IsMinimum)
            {
                Content.Clear();
            }

            // Cancel() is called before each request and its returned token goes to the service
            // call.
            var cancellationToken = Cancel();
            var recipes = await _recipesService.GetFavoritesAsync(page, cancellationToken).ConfigureAwait(false);
            var viewModels = recipes.Data.Select(d => new RecipeLightViewModel(d.Result, _pluralizer, _recipesService)).ToList();
            // For example, CurrentPage 2 of TotalPagesAvailable 3 gives true; 3 of 3 gives false.
            var hasMorePages = recipes.CurrentPage < recipes.TotalPagesAvailable;

            return new PagedContentLoadResult<INotifyPropertyChanged>(viewModels, hasMorePages);

        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }

        /// <summary>
        /// Values of any other type are ignored. Item view models carry their id in RecipeData and
        /// detail view models carry it in Recipe.
        /// </summary>
        public void OnNext(object value)
        {
            var recipeViewModel = value as RecipeLightViewModel;
            var receipeDetailViewmodel = value as RecipesDetailViewModel;

            if (recipeViewModel != null)
            {
                AddOrRemoveFromList(recipeViewModel.RecipeData.Id, recipeViewModel.IsFavorite);
            }
            else if (receipeDetailViewmodel != null)
            {
                AddOrRemoveFromList(receipeDetailViewmodel.Recipe.Id, receipeDetailViewmodel.IsFavorite);
            }
        }

        private void AddOrRemoveFromList(string recipeId, bool isFavorite)
        {
            if (isFavorite)
            {
                // A restored item is appended to the end of Content, not returned to its former
                // position.
                var removedItem = _removedItems.FirstOrDefault(item => item.RecipeData.Id == recipeId);
                if (removedItem != null)
                {
                    _removedItems.Remove(removedItem);
                    Content.Add(removedItem);

                }
                else
                {
                    // Nothing is parked locally for this id, so the list is reloaded to fetch the
                    // newly favorited recipe.
                    TriggerReload();
                }
            }
            else
            {
                // FindIndex returns -1 when no item has the id, and Content is then left
                // unchanged.
                var index = Content.OfType<RecipeLightViewModel>().ToList().FindIndex(item => item.RecipeData.Id == recipeId);
                if (index >= 0)
                {
                    var itemToRemove = Content.ElementAt(index) as RecipeLightViewModel;
                    if(itemToRemove != null)
                    {
                        _removedItems.Add(itemToRemove);
                    }
                    Content.RemoveAt(index);

                }
                // Raised on every unfavorite notification, whether or not an item was removed.
                OnPropertyChanged(nameof(Content));
            }

        }

        public override void Dispose()
        {
            // Nulling the field after disposal means a second Dispose call does not dispose the
            // subscription again.
            _subscription?.Dispose();
            _subscription = null;

            base.Dispose();
        }
    }
}
