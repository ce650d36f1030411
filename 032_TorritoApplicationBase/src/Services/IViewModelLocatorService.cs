using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// Creates the view models of a module; returns null for a type the module does not know.
    /// </summary>
    public interface IViewModelLocatorService
    {
        T CreateViewModelInstance<T>() where T : class, IViewModelBase;
    }
}
