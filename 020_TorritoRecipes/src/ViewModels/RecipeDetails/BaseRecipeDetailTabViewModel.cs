using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.RecipeDetails
{
    /// <summary>
    /// A tab of the recipe detail screen: it shows the items it builds from the recipe in Data,
    /// and loads them again whenever another recipe is set.
    /// </summary>
    public abstract class BaseRecipeDetailTabViewModel<T> : BaseContentLoadingViewModel<ObservableRangeCollection<T>>, ITabViewModel<Recipe>
    {
        private Recipe _data;
        private bool _isTabSelected;
        private TabContentLoader _contentLoader;

        public abstract string TabTitle { get; }

        public Recipe Data
        {
            get => _data;
            set
            {
                if (SetProperty(ref _data, value))
                {
                    TriggerReload();
                }
            }
        }

        public bool IsTabSelected
        {
            get => _isTabSelected;
            set => SetProperty(ref _isTabSelected, value);
        }

        public ICommand TabSelectedCommand { get; set; }

        /// <summary>Set once the tab has shown its one short notice.</summary>
        protected bool HasTriggeredShortUserNotification { get; set; }

        protected new TabContentLoader ContentLoader => _contentLoader ?? (_contentLoader = new TabContentLoader(LoadContentAsync));

        /// <summary>Builds the tab's items from Data.</summary>
        protected new abstract Task<IEnumerable<T>> LoadContentAsync();

        protected override IContentLoader<ObservableRangeCollection<T>> CreateContentLoader() => ContentLoader;

        /// <summary>Keeps the items it loaded last, the ones the tab shows.</summary>
        protected class TabContentLoader : EnumerableContentLoader<T>
        {
            public TabContentLoader(System.Func<Task<IEnumerable<T>>> load) : base(load)
            {
            }

            public ObservableRangeCollection<T> Content { get; private set; }

            public override async Task<ObservableRangeCollection<T>> LoadContentAsync()
            {
                return Content = await base.LoadContentAsync().ConfigureAwait(false);
            }
        }
    }
}
