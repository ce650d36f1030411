/*
 * Loads one health encyclopedia entry and exposes it as a single detail item view model. A caller
 * first stores the fact id and encyclopedia key with PrepareHealthFactEncyclopediaData. The loader
 * from CreateContentLoader then calls LoadContentAsync, which passes those stored values to the
 * recipes service and wraps the entry it gets back.
 */
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Recipes.ViewModels.Items;
using System;
using System.Threading.Tasks;
using Torrito.Application.Base.StatedLoading;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Recipes.ViewModels
{
    public class HealthEncyclopediaViewModel : BaseContentLoadingViewModel<PropertyChangedBase>
    {
        private string _healthFactId;
        private string _healthEncyclopedia;

        private readonly IRecipesService _recipesService;

        public string CloseText => "APP__BUTTON_CLOSE".Localize();

        private HealthEncyclopediaItem _healthEncyclopediaItem;

        public HealthEncyclopediaItem HealthEncyclopediaItem
        {
            get { return _healthEncyclopediaItem; }
            protected set { SetProperty(ref _healthEncyclopediaItem, value); }
        }

        public HealthEncyclopediaViewModel() { }

        public HealthEncyclopediaViewModel(IRecipesService recipesService)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));

            ModuleTitle = "APP__ABBRECHEN".Localize();
        }

        /// <summary>
        /// Must run before the loader fires, since LoadContentAsync reads both fields; the values
        /// are stored as given, with no null checks.
        /// </summary>
        public void PrepareHealthFactEncyclopediaData(string healthFactId, string healthEncyclopedia)
        {
            _healthFactId = healthFactId;
            _healthEncyclopedia = healthEncyclopedia;
        }

        protected override IContentLoader<PropertyChangedBase> CreateContentLoader()
            => new SingleItemContentLoader<PropertyChangedBase>(LoadContentAsync);

        private async Task<PropertyChangedBase> LoadContentAsync()
        {
            // The token from Cancel() is handed to the service call so the request can be
            // cancelled.
            var cancellationToken = Cancel();

            var data =
                await _recipesService
                    .GetHealthEncyclopediaItemAsync(_healthFactId, _healthEncyclopedia, cancellationToken)
                    .ConfigureAwait(false);
            // When the service returns no entry, the loader receives null instead of a detail
            // item.
            if (data == null) return null;

            _healthEncyclopediaItem = data;

            return new HealthDetailItemViewModel(_healthEncyclopediaItem);
        }
    }
}
