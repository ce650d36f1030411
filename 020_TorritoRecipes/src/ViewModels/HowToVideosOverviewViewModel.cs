/*
 * Pages through how-to videos, 25 per request, and wraps each video in a VideoItemViewModel for
 * display. The request passes null as its first argument and filters by the how-to video type. An
 * empty or missing response ends paging with a result built from null instead of a list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Core.Recipes.Services;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Dto;

using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;
using Torrito.Telemetry;

namespace Torrito.Recipes.ViewModels
{
    /// <summary>
    /// Pages through how-to videos in steps of PageSize, loading the page given by the page
    /// argument.
    /// </summary>
    public class HowToVideosOverviewViewModel : BaseLoadingIndicatingPagedContentLoadingViewModel
    {
        private readonly IRecipesService _recipeService;
        private readonly ITelemetryService _telemetryService;
        public const int PageSize = 25;

        public HowToVideosOverviewViewModel(IRecipesService recipeService, ITelemetryService telemetryService) : base(PageSize)
        {
            _recipeService = recipeService ?? throw new ArgumentNullException(nameof(recipeService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));

            ModuleTitle = "APP__RECIPES_HOW_TO_VIDEOS_TITLE__INFO".Localize();
        }

        protected override bool ProvidesFallbackContent => false;

        protected override async Task<PagedContentLoadResult<INotifyPropertyChanged>> LoadPageAsync(Pagination page)
        {
            // Cancel() is called before each request and its returned token is handed to the
            // service.
            var cancellationToken = Cancel();

            // There is no ConfigureAwait(false) here, so the rest of the method resumes on the
            // captured context.
            var videos = await _recipeService.GetVideosAsync(null, VideoType.How_dash_To, page, cancellationToken);

            // Comparing with true catches a null response, null Data and empty Data in one test,
            // because null != true is itself true.
            if (videos?.Data?.Any() != true)
            {
                return new PagedContentLoadResult<INotifyPropertyChanged>(null);
            }

            var viewModels = new List<INotifyPropertyChanged>();
            foreach (var recipe in videos?.Data)
            {
                viewModels.Add(new Items.Recipes.VideoItemViewModel(recipe));
            }

            // More pages remain only while the current page is below the total. For example, page
            // 1 of 1 returns false.
            return new PagedContentLoadResult<INotifyPropertyChanged>(viewModels, videos.CurrentPage < videos.TotalPagesAvailable);

        }

        public void TrackScreen() => _telemetryService.SendScreenView("Recipes how to videos");
    }

}
