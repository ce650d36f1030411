using System;

namespace Torrito.Application.Base
{
    /// <summary>
    /// Requests from the modules to the app shell (open a screen, refresh the badges, ...). Each
    /// request raises its event; the shell of the platform subscribes and carries it out.
    /// </summary>
    public class AppCallbackService
    {
        public event EventHandler AppliancesListRequested;

        public event EventHandler<object> OnboardingRequested;

        public event EventHandler PairingWizardRequested;

        public event EventHandler<bool> ShowDemoModeRequested;

        public event EventHandler WhatsNewRequested;

        public event EventHandler<ShowScreenEventArgs> ConsumablesRequested;

        public event EventHandler<ShowScreenEventArgs> DeviceSettingsRequested;

        public event EventHandler BadgesUpdateRequested;

        public void RequestAppliancesList() => AppliancesListRequested?.Invoke(this, EventArgs.Empty);

        public void RequestOnboarding(object parameter = null) => OnboardingRequested?.Invoke(this, parameter);

        public void RequestPairingWizard() => PairingWizardRequested?.Invoke(this, EventArgs.Empty);

        public void RequestShowDemoMode(bool showDemoMode) => ShowDemoModeRequested?.Invoke(this, showDemoMode);

        public void RequestWhatsNewEventHandler(object sender, EventArgs e) => WhatsNewRequested?.Invoke(sender, e);

        public void ShowConsumables(object sender, object device, object parameter)
            => ConsumablesRequested?.Invoke(sender, new ShowScreenEventArgs(device, parameter, false));

        public void ShowDeviceSettings(object sender, object device, object parameter, bool flag)
            => DeviceSettingsRequested?.Invoke(sender, new ShowScreenEventArgs(device, parameter, flag));

        public void UpdateBadges() => BadgesUpdateRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// What a screen request from a module carries: the appliance, a further value and a flag.
    /// </summary>
    public class ShowScreenEventArgs : EventArgs
    {
        public ShowScreenEventArgs(object device, object parameter, bool flag)
        {
            Device = device;
            Parameter = parameter;
            Flag = flag;
        }

        public object Device { get; }

        public object Parameter { get; }

        public bool Flag { get; }
    }
}
