/*
 * Enumerates twenty-nine settings entries: headline, appliance management, units, account and
 * login actions, cloud environment switching, legal and help pages, demo and showroom modes,
 * appliance updates, gateway, device and network information, and onboarding.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.Factories;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public enum SettingItem
    {
        Headline,
        MyAppliances,
        Fahrenheit,
        ViewAccount,
        RegisterAppliance,
        RegisterAccount,
        Login,
        ChangePassword,
        Logout,
        SwitchCloudEnvironment,
        PrivacyPolicy,
        TermsAndConditions,
        Imprint,
        AddAppliance,
        OpenSourceLicenses,
        Cookmode,
        ShowDemoMode,
        Gallons,
        WhatsNewButton,
        UpdateAppliances,
        Gateway,
        Help,
        ShowroomMode,
        ContactUs,
        DeviceDetailInformation,
        NetworkInformation,
        WebPageLegalNotice,
        WebPageOnboarding,
        OverlayOnboarding
    }
}
