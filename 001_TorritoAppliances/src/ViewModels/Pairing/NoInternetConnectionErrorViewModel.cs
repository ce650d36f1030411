/*
 * Error page for failed connectivity, with a localized Android title and retry description, the
 * inherited title, no image or hints, the back button shown, help disabled and continue hidden.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class NoInternetConnectionErrorViewModel : BaseErrorViewModel
    {
        public override string NavigationTitleAndroid => StringLocalizationExtensions.Localize("APP__STANDARD_ERROR_BEHAVIOUR_NO_CONNECTION_TITLE__INFO");

        /// <summary>
        /// Returns the base class title.
        /// </summary>
        public override string Title => base.Title;

        public override string Description => StringLocalizationExtensions.Localize("APP__NETWORK_FAILURE_SERVER_ERROR_RETRY_MESSAGE__INFO");

        public override string Image => string.Empty;

        /// <summary>
        /// A fresh empty array on each read rather than null, so callers can iterate it without a
        /// null check.
        /// </summary>
        public override (string, string)[] Hints => new (string, string)[]
        {
        };

        public override bool BackButtonVisible => true;

        public override bool HelpButtonEnabled => false;

        public override bool ContinueButtonVisible => false;
    }
}
