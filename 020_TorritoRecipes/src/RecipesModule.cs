using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.Applinking;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Core.Serialization;
using Torrito.Recipes.Services;

namespace Torrito.Recipes
{
    /// <summary>
    ///     Class RecipesModule.
    /// </summary>
    public partial class RecipesModule : IRecipesModule
    {
        /// <summary>
        /// Static, so every module instance shares the same applink set.
        /// </summary>
        private static IEnumerable<IApplink> _applinks;
        private IViewModelLocatorService _viewModelLocatorService;
        private IRecipesService _recipesService;
        private IApiEnvironment _recipesApiEnvironment;
        private ICachingRestClient _cachingRestClientWrapper;
        private IFilterHoldingService _filterHoldingService;
        private IPurchaseListService _purchaseListService;
        private ITemplateService _templateService;
        private ITimerService _timerService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="RecipesModule" /> class.
        /// </summary>
        /// <param name="videoplayer">The video player service.</param>
        /// <param name="pluralizer">The pluralizer service.</param>
        /// <param name="languageService">The language service.</param>
        public RecipesModule(IVideoPlayerService videoplayer, IPluralizer pluralizer, ILanguageService languageService) : this(languageService)
        {
            VideoPlayerService = videoplayer;
            Pluralizer = pluralizer;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="RecipesModule" /> class.
        /// </summary>
        public RecipesModule(ILanguageService languageService = null)
        {
            // Both constructors end here, so MainThread and LanguageService are always set after
            // construction.
            MainThread = GlobalAppContext.Instance.MainThreadDispatcher;
            // Falls back to a RecipeLanguageService on the platform helper when no language
            // service is passed in.
            LanguageService = languageService ?? new RecipeLanguageService(GlobalAppContext.Instance.PlatformHelper);
        }

        /// <summary>
        ///     Name of the module's navigation icon.
        /// </summary>
        public string Icon => "moduleicon_recipes";

        /// <summary>
        ///     Title string of the module's navigation item.
        /// </summary>
        public string Title => NavigationViewModel.RecipesItemName;

        /// <summary>
        ///     Number that will be shown as badge.
        /// </summary>
        public int BadgeCount { get; set; }

        /// <summary>
        ///     The RecipesService
        /// </summary>
        /// <value>The recipes service.</value>
        public IRecipesService RecipesService => _recipesService ?? (_recipesService = new RecipesService(RestClientWrapper, RecipesApiEnvironment, GlobalAppContext.Instance.RestClient));

        /// <summary>
        ///     The FilterHoldingService
        /// </summary>
        /// <value>The FilterHoldingService</value>
        public IFilterHoldingService FilterHoldingService => _filterHoldingService ?? (_filterHoldingService = new FilterHoldingService());

        /// <summary>
        ///     The RestClientWrapper
        /// </summary>
        /// <value>The recipes api service.</value>
        public ICachingRestClient RestClientWrapper
        {
            // Created lazily on first read; the accept header is read from LanguageService at that
            // moment, so a later language change does not reach an already built client.
            get { return _cachingRestClientWrapper ?? (_cachingRestClientWrapper = new NoCachingRestClient(CreateRecipesRestClient(), LanguageService.RecipeLanguageAcceptHeader())); }
            set { _cachingRestClientWrapper = value; }
        }

        /// <summary>
        ///     The RecipesApiEnvironment
        /// </summary>
        /// <value>The recipes api service.</value>
        public IApiEnvironment RecipesApiEnvironment
        {
            // Lazy default; a value assigned through the setter replaces it, and assigning null
            // makes the next read build a fresh one.
            get { return _recipesApiEnvironment ?? (_recipesApiEnvironment = CreateRecipesApiEnvironment()); }
            set { _recipesApiEnvironment = value; }
        }

        /// <summary>
        ///     Create the RestClient
        /// </summary>
        /// <returns>IRestclient.</returns>
        private IRestClient CreateRecipesRestClient()
        {
            return GlobalAppContext.Instance.RestClient;
        }


        /// <summary>
        ///     Create the ApiEnvironment
        /// </summary>
        /// <returns>IRestApiEnvironment.</returns>
        private IApiEnvironment CreateRecipesApiEnvironment()
        {
            // The cast throws InvalidCastException if UserSettings does not implement
            // IKeyValueCacheService.
            return new ApiEnvironment((IKeyValueCacheService) GlobalAppContext.Instance.UserSettings, GlobalAppContext.Instance.EnvironmentService);
        }

        /// <summary>
        /// Clears both the shared cache and the user settings store, so everything cached for the
        /// current user is dropped.
        /// </summary>
        public void ClearUserRelatedData()
        {
            GlobalAppContext.Instance.CacheService.ClearCache();
            GlobalAppContext.Instance.UserSettings.ClearCache();
        }

        /// <summary>
        ///     Service that locates a the ViewModel.
        /// </summary>
        public IViewModelLocatorService ViewModelLocatorService => _viewModelLocatorService ?? (_viewModelLocatorService = new ViewModelLocatorService());

        /// <summary>
        ///     The MainThreadDispatcher service (async).
        /// </summary>
        /// <value>The main thread.</value>
        public IMainThreadDispatcher MainThread { get; set; }

        /// <summary>
        ///     The pluralizer service.
        /// </summary>
        /// <value>The pluralizer.</value>
        public IPluralizer Pluralizer { get; set; }

        /// <summary>
        ///     The VideoPlayerService service.
        /// </summary>
        /// <value>The VideoPlayerService.</value>
        public IVideoPlayerService VideoPlayerService { get; set; }

        /// <summary>
        /// Not set by either constructor; built on the first read unless the host assigns its own.
        /// </summary>
        public ITimerService TimerService
        {
            get { return _timerService ?? (_timerService = new TimerService()); }
            set { _timerService = value; }
        }

        /// <summary>
        ///     The PrintService service.
        /// </summary>
        /// <value>The PrintService.</value>
        public IPrintService PrintService { get; set; }

        /// <summary>
        ///     The language service.
        /// </summary>
        /// <value>The language service.</value>
        public ILanguageService LanguageService { get; set; }

        /// <summary>
        ///     The PurchaseListService service.
        /// </summary>
        /// <value>The PurchaseListService.</value>
        public IPurchaseListService PurchaseListService => _purchaseListService ?? (_purchaseListService = new PurchaseListService());

        /// <summary>
        ///     The TemmplateService service.
        /// </summary>
        /// <value>The TemplateService.</value>
        public ITemplateService TemplateService => _templateService ?? (_templateService = new TemplateService());

        /// <summary>
        /// Callbacks for recipe, video and category links; null until the host assigns them.
        /// </summary>
        public Func<string, bool> HandleRecipe { get; set; }

        public Func<string, bool> HandleVideo { get; set; }

        public Func<string, bool> HandleCategory { get; set; }

        public bool ExecuteApplink(string action, object payload = null)
        {
            // Empty or whitespace-only actions are rejected too, not only null.
            if (string.IsNullOrWhiteSpace(action))
            {
                throw new ArgumentException("Value must not be null", nameof(action));
            }

            // Action names match case-insensitively; if several applinks share an action, only the
            // first is used.
            var applink = Applinks.FirstOrDefault(a => a.Action.Equals(action, StringComparison.OrdinalIgnoreCase));

            if (applink == null)
            {
                // An unknown action is not an error; the caller just gets false.
                return false;
            }

            return applink.Execute(payload);
        }
    }
}
