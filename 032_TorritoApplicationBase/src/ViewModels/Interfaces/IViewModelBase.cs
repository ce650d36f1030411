/*
 * Marker for view models that adds nothing to property change notification.
 */
using System.ComponentModel;

namespace Torrito.Application.Base.ViewModels.Interfaces
{
    public interface IViewModelBase : INotifyPropertyChanged
    {
    }
}
