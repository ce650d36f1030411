/*
 * Extends the shared appliance details view model for a coffee maker by adding power, startup lock
 * and cup heating toggles to the general section, while the modes and timer sections come straight
 * from the base. Each toggle's command sends an app-spec write through Connection; the power and
 * cup heating handlers first enable the appliance and reload extended details so the write targets
 * current properties. When the base reports a device update, the toggles are resynced from
 * DeviceDetails, and _currentDeviceState remembers the last seen state so the power toggle changes
 * only on an on/off transition. Dispose releases the toggles before the base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Torrito.Client.TestIds;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Core.Model.Enums;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Telemetry;
using Torrito.Core.Model.Command.AppSpecs;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.ObjectModel;


namespace Torrito.Settings.ViewModels.MyAppliancesDetails.CM7
{
    public class CM7AppliancesDetailsViewModel : MyAppliancesDetailsViewModel<CoffeeMaker>
    {
        private MenuItemToggleWithDescriptionViewModel _powerToggle;
        private MenuItemToggleViewModel _cupHeatingToggle;
        private MenuItemToggleViewModel _lockedToggle;
        /// <summary>
        /// Last device state seen by the power logic, compared in DeviceOnOffStateChanged to decide
        /// whether the power toggle needs rewriting.
        /// </summary>
        private StatusEnum _currentDeviceState;
        public CM7AppliancesDetailsViewModel(
            IDeviceRepository deviceRepository,
            IDeviceCloudService deviceCloudService,
            IPushNotificationConfigurationService pushNotificationConfigurationService,
            IConnectivity connectivity,
            ITelemetryService telemetryService,
            IRestClient restClient)
            : base(deviceRepository, deviceCloudService, pushNotificationConfigurationService, connectivity, telemetryService, restClient)
        {
        }

        /// <summary>
        /// Appends the three toggles after the base entries; the fields keep references so later
        /// updates and Dispose reach the same instances. With useMultiColumns false each toggle
        /// spans the full width.
        /// </summary>
        protected override (string title, List<BaseMenuItemViewModel> entries) CreateGeneralSection(bool useMultiColumns = false)
        {
            var settings = base.CreateGeneralSection(useMultiColumns);
            // The power toggle shows whether the state is On: any other state, including no
            // details, shows it off.
            _powerToggle = new MenuItemToggleWithDescriptionViewModel
            {
                Title = PowerTitle,
                Description = PowerSubtitle,
                Value = DeviceDetails?.State.Value == StatusEnum.ON,
                AccessibilityIdentifier = TestIds.SettingsMyAppliancesDetailsPowerNameCell,
                ToggleCommand = new RelayCommand<bool>(PowerToggleChanged),
                PreferredColumn = 0,
                PrefersFullSpan = !useMultiColumns
            };
            settings.entries.Add(_powerToggle);

            // When no details are loaded, the null-coalescing fallback leaves the lock and cup
            // heating toggles off.
            _lockedToggle = new MenuItemToggleViewModel
            {
                Title = StartupLockTitle,
                Value = DeviceDetails?.Settings.SafetyStartupLock.Value ?? false,
                ToggleCommand = new RelayCommand<bool>(SetLockedToggleEnabled),
                AccessibilityIdentifier = TestIds.CM7SettingsMyApplicanceDetailsSafetyLockStatusNameCell,
                PreferredColumn = 0,
                PrefersFullSpan = !useMultiColumns
            };
            settings.entries.Add(_lockedToggle);

            _cupHeatingToggle = new MenuItemToggleViewModel
            {
                Title = CupheatingTitle,
                Value = DeviceDetails?.Settings.CupHeating.Value ?? false,
                ToggleCommand = new RelayCommand<bool>(CupHeatingToggleChanged),
                AccessibilityIdentifier = TestIds.SettingsMyAppliancesDetailsCupHeatingNameCell,
                PreferredColumn = 0,
                PrefersFullSpan = !useMultiColumns
            };
            settings.entries.Add(_cupHeatingToggle);

            return settings;
        }

        /// <summary>
        /// Adds nothing to the base modes section; the timer override below does the same for
        /// timers.
        /// </summary>
        protected override (string title, List<BaseMenuItemViewModel> entries) CreateModesSection(bool useMultiColumns = false)
        {
            var modes = base.CreateModesSection(useMultiColumns);

            return modes;
        }

        protected override (string title, List<BaseMenuItemViewModel> entries) CreateTimerSection(bool useMultiColumns = false)
        {
            var timers = base.CreateTimerSection(useMultiColumns);

            return timers;
        }

        /// <summary>
        /// Starts the write without awaiting it, so the command returns at once; the action written
        /// depends on the state reloaded in OnWakeUpCoffeeMakerAsync.
        /// </summary>
        private void PowerToggleChanged(bool isOn)
        {
            OnWakeUpCoffeeMakerAsync(isOn).ConfigureAwait(false);
        }

        private async Task OnWakeUpCoffeeMakerAsync(bool isOn)
        {
            await Connection.EnableApplianceAsync();

            // Details are refetched after enabling so the state and switch actions used below come
            // from the appliance now rather than the earlier snapshot.
            DeviceDetails = await Connection.GetExtendedDetailsAsync<CoffeeMaker>().ConfigureAwait(false);
            _currentDeviceState = DeviceDetails.State.Value;

            // While the state is On the switch-off action is written, otherwise the switch-on
            // action.
            DomainProperty<bool> powerValue = DeviceDetails.State.Value == StatusEnum.ON ? DeviceDetails.SwitchOffAction : DeviceDetails.SwitchOnAction;

            // The continuation runs only if the write faults, setting the toggle back to match the
            // state read above; for example a failed switch-off on an On appliance leaves the
            // toggle on.
            await Connection.WriteAppSpecRequestAsync(powerValue, new Dictionary<ParameterName, object> { { ParameterName.Status, null } })
                    .ContinueWith(task =>
                    {
                        _currentDeviceState = DeviceDetails.State.Value;
                        _powerToggle.Value = DeviceDetails.State.Value == StatusEnum.ON;
                    }
                                   , TaskContinuationOptions.OnlyOnFaulted);
        }

        private void CupHeatingToggleChanged(bool isOn)
        {
            OnActivateCupHeatingAsync(isOn).ConfigureAwait(false);
        }

        private async Task OnActivateCupHeatingAsync(bool isOn)
        {
            await Connection.EnableApplianceAsync();

            DeviceDetails = await Connection.GetExtendedDetailsAsync<CoffeeMaker>();

            // On a failed write the toggle is flipped back to the opposite of the requested value,
            // so a failed enable shows it off again.
            await Connection.WriteAppSpecRequestAsync(DeviceDetails.Settings.CupHeating, new Dictionary<ParameterName, object> { { ParameterName.Enabled, isOn } })
                .ContinueWith(task => { _cupHeatingToggle.Value = !isOn; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// The continuation only breaks into an attached debugger when the write failed; no toggle
        /// revert happens here, unlike the power and cup heating handlers.
        /// </summary>
        private void SetLockedToggleEnabled(bool enabled)
        {
            SetLockedToggleEnabledAsync(enabled).ContinueWith(t =>
            {
                if (t.Exception != null && Debugger.IsAttached) { Debugger.Break(); }
            });
        }

        /// <summary>
        /// Uses DeviceDetails as already loaded, without enabling the appliance or refetching
        /// first.
        /// </summary>
        private async Task SetLockedToggleEnabledAsync(bool enabled)
        {
            await Connection.WriteAppSpecRequestAsync(
                    DeviceDetails.Settings.SafetyStartupLock,
                    new Dictionary<ParameterName, object> { { ParameterName.Enabled, enabled } });
        }

        /// <summary>
        /// Runs after the base refresh so DeviceDetails holds new data; each toggle is skipped
        /// while not yet created or after Dispose has nulled it.
        /// </summary>
        protected override async Task ManagedDeviceUpdated()
        {
            await base.ManagedDeviceUpdated();

            if (_powerToggle != null && DeviceDetails != null && DeviceOnOffStateChanged())
            {
                _currentDeviceState = DeviceDetails.State.Value;
                _powerToggle.Value = DeviceDetails.State.Value == StatusEnum.ON;
            }

            if (_cupHeatingToggle != null && DeviceDetails != null)
            {
                _cupHeatingToggle.Value = DeviceDetails.Settings.CupHeating.Value;
            }

            if (_lockedToggle != null && DeviceDetails != null)
            {
                _lockedToggle.Value = DeviceDetails.Settings.SafetyStartupLock.Value;
            }

        }

        /// <summary>
        /// True when the state crossed the On boundary since _currentDeviceState was recorded, or
        /// when the recorded state was NOT_CONNECTED. For example recorded ON and now NOT_CONNECTED
        /// hits the first check; recorded NOT_CONNECTED and still NOT_CONNECTED hits the third;
        /// recorded non-On and still non-On otherwise gives false.
        /// </summary>
        private bool DeviceOnOffStateChanged()
        {
            if (_currentDeviceState == StatusEnum.ON && DeviceDetails.State.Value != StatusEnum.ON)
            {
                return true;
            }
            if (_currentDeviceState != StatusEnum.ON && DeviceDetails.State.Value == StatusEnum.ON)
            {
                return true;
            }
            if (_currentDeviceState == StatusEnum.NOT_CONNECTED)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nulling the fields after disposal makes the null checks in ManagedDeviceUpdated skip
        /// them; base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            _powerToggle?.Dispose();
            _powerToggle = null;
            _cupHeatingToggle?.Dispose();
            _cupHeatingToggle = null;
            _lockedToggle?.Dispose();
            _lockedToggle = null;
            base.Dispose();
        }
    }
}
