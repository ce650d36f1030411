/*
 * Declares the module interfaces the registry asks its factory for. Appliances, recipes and
 * settings modules also hand out a view model locator; order and service modules expose only the
 * IModule members.
 */
using Torrito.Application.Base.Services;

namespace Torrito.Application.Base
{
    /// <summary>A module that hands out the view models of its screens.</summary>
    public interface IViewModelLocatorModule : IModule
    {
        IViewModelLocatorService ViewModelLocatorService { get; }
    }

    public interface IAppliancesModule : IViewModelLocatorModule
    {
    }

    public interface IRecipesModule : IViewModelLocatorModule
    {
    }

    public interface ISettingsModule : IViewModelLocatorModule
    {
    }

    public interface IOrderModule : IModule
    {
    }

    public interface IServiceModule : IModule
    {
    }
}
