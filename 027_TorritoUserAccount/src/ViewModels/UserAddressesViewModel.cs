using System.Collections.Generic;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.DataModels;

namespace Torrito.UserAccount.ViewModels
{
    /// <summary>
    /// ViewModel for a user account addresses
    /// </summary>
    public class UserAddressesViewModel : ViewModelBase
    {
        /// <summary>
        /// Private field for the list of user addresses
        /// </summary>
        List<UserAddress> _userAddresses;

        /// <summary>
        /// Private field for the selected user address
        /// </summary>
        UserAddress _selectedUserAddress;

        /// <summary>
        /// Gets or sets the list of user addresses
        /// </summary>
        public List<UserAddress> UserAddresses
        {
            get { return _userAddresses; }
            // SetProperty compares references, so adding to or removing from the same list does
            // not raise a change; assign a new list to refresh bindings.
            set { SetProperty(ref _userAddresses, value); }
        }

        /// <summary>
        /// Gets or sets the selected user address
        /// </summary>
        public UserAddress SelectedUserAddress
        {
            get { return _selectedUserAddress; }
            // The selection is not checked against UserAddresses; any address, or null, can be
            // set.
            set { SetProperty(ref _selectedUserAddress, value); }
        }

        /// <summary>
        /// Gets the page title
        /// </summary>
        public string PageTitle
        {
            // Localized on every read, so the value is not cached and follows the current
            // localization.
            get { return "APP__START_CREATE_ACCOUNT_CHECK_ADRESS__INFO".Localize(); }
        }

        /// <summary>
        /// Gets the section header title
        /// </summary>
        public string SectionHeaderTitle
        {
            get { return "APP__START_CREATE_ACCOUNT_NOT_FOUND_HINT__INFO".Localize(); }
        }

        /// <summary>
        /// Gets the action button title
        /// </summary>
        public string ActionButtonTitle
        {
            get { return "APP__START_CREATE_ACCOUNT_FINISH__INFO".Localize(); }
        }

        /// <summary>
        /// Constructor for the UserAddressesViewModel
        /// </summary>
        public UserAddressesViewModel ()
            : base(null)
        {
        }
    }
}
