using System;
using System.Threading.Tasks;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// Tells the screen that an action needs a network connection: how to retry it and where to go back to.
    /// </summary>
    public class NoActiveNetworkConnectionEventArguments : EventArgs
    {
        public Func<Task> RetryLoadingDataMethod { get; set; }

        public NavigateBackModeEnum NavigateBack { get; set; }
    }
}
