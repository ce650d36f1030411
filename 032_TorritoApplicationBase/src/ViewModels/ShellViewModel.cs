namespace Torrito.Application.Base.ViewModels
{
    /// <summary>The frame of the main screen that holds the modules' screens.</summary>
    public class ShellViewModel : ViewModelBase
    {
    }
}
