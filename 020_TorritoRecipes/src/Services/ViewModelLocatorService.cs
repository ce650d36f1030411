/*
 * Creates view models by comparing the requested type against a fixed chain of checks. On a match
 * it calls that type's constructor with services from the RecipesModule registry entry and from
 * GlobalAppContext.Instance. The module is fetched on every call, even for ShellViewModel, which
 * uses none of its services. An unlisted type reaches the exception at the end.
 */
using System;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Recipes.ViewModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.RecipeDetails;
using Torrito.Recipes.ViewModels.Items.PurchaseList;

namespace Torrito.Recipes.Services
{
    public class ViewModelLocatorService : IViewModelLocatorService
    {
        public T CreateViewModelInstance<T>() where T : class, IViewModelBase
        {
            var module = ModuleRegistry.Instance.GetEntry<RecipesModule>();
            // Matching is by exact type equality. A base class or interface passed as T matches no
            // branch and ends in the exception.
            var type = typeof(T);

            if (type == typeof(ShellViewModel))
            {
                // Since type equals typeof(T) in each branch, the as T cast cannot yield null
                // here.
                return new ShellViewModel() as T;
            }

            if (type == typeof(RecipesOverviewViewModel))
            {
                return new RecipesOverviewViewModel(module.RecipesService, module.Pluralizer, GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(RecipesDetailViewModel))
            {
                // SettingsService is passed only to this view model.
                return new RecipesDetailViewModel(module.RecipesService, module.Pluralizer, module.TemplateService, module.PrintService, GlobalAppContext.Instance.TelemetryService, GlobalAppContext.Instance.SettingsService) as T;
            }

            if (type == typeof(RecipeTabViewModel))
            {
                // This is the only view model given TimerService, BrowserService and SessionStore.
                return new RecipeTabViewModel(
                    module.RecipesService, 
                    module.TimerService, 
                    GlobalAppContext.Instance.BrowserService, 
                    module.Pluralizer,
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.SessionStore) as T;
            }

            if (type == typeof(NutritionsTabViewModel))
            {
                return new NutritionsTabViewModel(module.Pluralizer) as T;
            }

            if (type == typeof(SimilarTabViewModel))
            {
                return new SimilarTabViewModel(module.RecipesService, module.Pluralizer) as T;
            }
            
            if (type == typeof(CategoriesOverviewViewModel))
            {
                return new CategoriesOverviewViewModel(module.RecipesService, GlobalAppContext.Instance.TelemetryService) as T;
            }
            
            if (type == typeof(CategoriesSearchResultViewModel))
            {
                return new CategoriesSearchResultViewModel(module.RecipesService, module.Pluralizer) as T;
            }

            if (type == typeof(RecipesSearchViewModel))
            {
                // Both this and FilterOverviewViewModel receive whatever
                // module.FilterHoldingService returns. If that is one shared instance, tags and
                // search term set in one are seen by the other.
                return new RecipesSearchViewModel(
                    module.RecipesService, 
                    module.Pluralizer, 
                    module.FilterHoldingService, 
                    GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(HealthEncyclopediaViewModel))
            {
                return new HealthEncyclopediaViewModel(
                    module.RecipesService) as T;
            }

            if (type == typeof(FilterOverviewViewModel))
            {
                return new FilterOverviewViewModel(
                    module.RecipesService, 
                    module.FilterHoldingService,
                    GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(FavoriteListViewModel))
            {
                return new FavoriteListViewModel(
                    module.RecipesService, 
                    module.Pluralizer, 
                    GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(UserNoteEditViewModel))
            {
                return new UserNoteEditViewModel(module.RecipesService) as T;
            }

            if (type == typeof(HowToVideosOverviewViewModel))
            {
                return new HowToVideosOverviewViewModel(
                    module.RecipesService, 
                    GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(RecipesOverviewWithHeaderViewModel))
            {
                return new RecipesOverviewWithHeaderViewModel(module.RecipesService, module.Pluralizer) as T;
            }

            if (type == typeof(PurchaseListByRecipeViewModel))
            {
                // This and PurchaseListSummaryViewModel take the same seven services in the same
                // order, including PurchaseListService and PrintService.
                return new PurchaseListByRecipeViewModel(
                    module.RecipesService,
                    module.Pluralizer,
                    module.PurchaseListService,
                    module.TemplateService,
                    module.PrintService,
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(PurchaseListSummaryViewModel))
            {
                return new PurchaseListSummaryViewModel(
                    module.RecipesService,
                    module.Pluralizer,
                    module.PurchaseListService,
                    module.TemplateService,
                    module.PrintService,
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.TelemetryService) as T;
            }

            if (type == typeof(FridgePreparationViewModel))
            {
                // This is the only branch that uses no RecipesModule service, and the only one
                // given RestClient.
                return new FridgePreparationViewModel(
                    GlobalAppContext.Instance.DeviceRepository,
                    GlobalAppContext.Instance.RestClient) as T;
            }

            // Any new view model type needs its own branch above, or creating it fails here at
            // runtime.
            throw new Exception($"Don't know how to create {typeof(T)}");
        }
    }
}
