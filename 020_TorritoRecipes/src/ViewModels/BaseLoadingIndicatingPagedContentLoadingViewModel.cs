/*
 * Adds a loading indicator item to paged loading of property-change notifiers, and switches it on
 * whenever the load state reports that additional content is loading.
 */
using System.ComponentModel;

namespace Torrito.Recipes.ViewModels
{
    public abstract class BaseLoadingIndicatingPagedContentLoadingViewModel : Torrito.Application.Base.ViewModels.BasePagedContentLoadingViewModel<INotifyPropertyChanged>
    {
        protected BaseLoadingIndicatingPagedContentLoadingViewModel(int pageSize) : base(pageSize)
        {
            LoadingIndicator = new Items.RecipesLoadingIndicatorViewModel();
        }

        public Recipes.ViewModels.Items.RecipesLoadingIndicatorViewModel LoadingIndicator { get; }

        protected override void OnLoadStateChanged(Application.Base.StatedLoading.ReadOnlyLoadState newState)
        {
            base.OnLoadStateChanged(newState);

            // A null state turns the indicator off.
            LoadingIndicator.IsActive = newState?.IsLoadingAdditionalContent ?? false;
        }
    }
}
