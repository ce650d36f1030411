using Torrito.Application.Base.ViewModels;

namespace Torrito.UserAccount.ViewModels
{
    /// <summary>
    /// ViewModel for a user account Nofication
    /// </summary>
    public class UserAccountNotificationViewModel : ViewModelBase
    {
        /// <summary>
        /// Passes null to the base constructor; this view model adds no state of its own.
        /// </summary>
        public UserAccountNotificationViewModel()
            : base(null)
        {
        }
    }
}
