/*
 * Supplies localized texts and two actions for an appliance onboarding view. The description
 * depends on the ApplicationGestalt given at construction. StartDevicePairing asks the
 * AppCallbackService for the pairing wizard or for onboarding, depending on whether a session
 * exists, and ActivateDemoMode switches the global demo setting on.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.ViewModels.DeviceList
{
    public class EmptyDeviceListViewModel : ViewModelBase
    {
        private ApplicationGestalt _applicationGestalt;
        private AppCallbackService _appCallbackService;

        /// <summary>
        /// These four texts are set once at construction, so they keep the language active at that
        /// time; Description and the dialog titles are localized again on every read.
        /// </summary>
        public string NavigationTitle { get; } = StringLocalizationExtensions.Localize("APP__GERAETE");
        public string Title { get; } = StringLocalizationExtensions.Localize("APP__ONBOARDING_APPLIANCES_HEADLINE__INFO");

        public string RegisterButtonTitle { get; } = StringLocalizationExtensions.Localize("APP__START_SIGN_IN_SUCCESSFULL_BUTTON_LABEL__INFO");

        public string DemoButtonTitle { get; } = StringLocalizationExtensions.Localize("APP__ONBOARDING_APPLIANCES_ACTIVATE_DEMO_MODE__INFO");

        public string Description 
        {
            get
            {
                // Only Application_Home gets the home text; every other gestalt value gets the PRO
                // text.
                if (_applicationGestalt == ApplicationGestalt.Application_Home)
                {
                    return StringLocalizationExtensions.Localize("APP__ONBOARDING_APPLIANCES_DESCRIPTION__INFO");
                }
                else
                {
                    return StringLocalizationExtensions.Localize("APP__ONBOARDING_APPLIANCES_DESCRIPTION_PRO__INFO");
                }
            }
        }

        public string DialogOkButtonTitle => StringLocalizationExtensions.Localize("APP__DIALOG_OK_BUTTON");
        public string DialogCancelButtonTitle => StringLocalizationExtensions.Localize("APP__ABBRECHEN");

        public EmptyDeviceListViewModel(ApplicationGestalt applicationGestalt, AppCallbackService appCallbackService)
        {
            _applicationGestalt = applicationGestalt;
            _appCallbackService = appCallbackService;
        }

        public void StartDevicePairing()
        {
            // Without a session the wizard is not requested, and onboarding is requested instead.
            if (GlobalAppContext.Instance.SessionStore.SessionExists)
            {
                _appCallbackService.RequestPairingWizard();
            }
            else
            {
                _appCallbackService.RequestOnboarding();
            }
        }

        public void ActivateDemoMode()
        {
            // Only the global setting changes; this view model keeps no demo state of its own.
            GlobalAppContext.Instance.SettingsService.ShowDemoMode = true;
        }
    }
}
