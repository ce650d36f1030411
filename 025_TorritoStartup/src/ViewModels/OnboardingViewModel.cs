/*
 * Tells onboarding whether terms of use and data protection still need accepting, by forwarding to
 * the startup service from the global app context.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Startup.ViewModels
{
    public class OnboardingViewModel : ViewModelBase
    {
        IStartupService _startupService;

        public OnboardingViewModel():base(null)
        {
            _startupService = Application.Base.GlobalAppContext.Instance.StartupService;
        }

        public bool NeedsToAcceptTermsOfUseAndDataProtectionByDate()
        {
            return _startupService.NeedsToAcceptTermsOfUseAndDataProtectionByDate();
        }
    }
}
