using System.Windows.Input;

namespace Torrito.Application.Base.ViewModels.Interfaces
{
    /// <summary>A page of a tabbed screen.</summary>
    public interface ITabViewModel : IViewModelBase
    {
        string TabTitle { get; }

        bool IsTabSelected { get; set; }
    }

    /// <summary>A tab page that shows the data of type <typeparamref name="TData"/> its screen hands it.</summary>
    public interface ITabViewModel<TData> : ITabViewModel
    {
        TData Data { get; set; }

        ICommand TabSelectedCommand { get; set; }
    }

    /// <summary>A tab page that shows messages of type <typeparamref name="TMessages"/>.</summary>
    public interface IMessageTabViewModel<TMessages> : ITabViewModel
    {
        TMessages Messages { get; set; }
    }
}
