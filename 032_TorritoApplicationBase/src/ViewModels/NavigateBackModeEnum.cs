namespace Torrito.Application.Base.ViewModels
{
    /// <summary>What the screen does about going back when the network connection is missing.</summary>
    public enum NavigateBackModeEnum
    {
        None,
        NoNavigation,
        NoBackNavigation,
        NavigateToPreviousPage,
        NavigateBackOnOk,
        AlwaysNavigateBack,
        RemovePlusBeforeActionWhenConnectionIsAvailable,
        ViewModel,
        ViewModelAndView
    }
}
