/*
 * Supplies the localized texts for the screen shown after an appliance registration succeeds: the
 * navigation bar title, the success heading and the labels for registering another appliance or
 * returning to settings. Each key is localized again on every read.
 */
using Torrito.Application.Base.App;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Exceptions;
using Torrito.Telemetry.TelemetryInterfaces;

namespace Torrito.Settings.ViewModels.RegisterAppliances
{
  public class RegisterApplianceSuccessfulViewModel : ViewModelBase
  {
    public string NavigationBarTitle => "APP__APPLIANCE_REGISTRATION_SUCCESSFULL_NAV_TITLE_ANDROID__INFO".Localize();
    public string SuccessfulRegistrationInfo => "APP__APPLIANCE_REGISTRATION_SUCCESSFULL_CONTENT_HEADING__INFO".Localize();
    public string RegisterAnotherButtonText => "APP__APPLIANCE_REGISTRATION_SUCCESSFULL_BUTTON2_LABEL__INFO".Localize();
    public string BackToSettingsButtonText => "APP__APPLIANCE_REGISTRATION_SUCCESSFULL_BUTTON1_LABEL__INFO".Localize();
  }
}
