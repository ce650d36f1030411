/*
 * Drives the appliance firmware-update screen by mirroring the gateway service's gateways as row
 * view models. A single button switches between searching for updates and updating all gateways.
 * The constructor fills the rows from the service's cached Gateways. The search command does one
 * of two things: if the last rebuild found an update, it starts the updates; otherwise it reloads
 * the gateways from the server and refreshes the settings badge count. After updates start, a
 * timer started with two ten-second spans rebuilds the rows from the cached list until no row
 * reports an update, and is then detached and disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Input;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.Model.GatewayUpdate;
using Torrito.Core.Helpers;
using Torrito.Core.ObjectModel;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;
using Torrito.Settings.Extensions;

using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Settings.ViewModels.UpdateAppliances
{
    public class UpdateAppliancesListViewModel : ViewModelBase
    {
        private IDeviceRepository _deviceRepository;
        private IGatewayService _gatewayService;
        private ISettingsBadgeCountViewModel _settingsBadgeCountViewModel;
        private ITelemetryService _telemetryService;
        /// <summary>
        /// Starts as an empty collection so that the first Gateways?.Clear() and Any calls have a
        /// list to work on.
        /// </summary>
        private ObservableCollection<UpdateAppliancesListItemViewModel> _gateways = new ObservableCollection<UpdateAppliancesListItemViewModel>();

        /// <summary>
        /// Set from the rows on each non-empty rebuild, and cleared after an update attempt. It
        /// decides whether the button starts updates or reloads.
        /// </summary>
        private bool _updatesAvailable;

        private string _updateButtonText;
        public ObservableCollection<UpdateAppliancesListItemViewModel> Gateways { 
            get 
            {
                return _gateways;
            }
            set
            { 
                SetProperty(ref _gateways, value, nameof(Gateways));
            }
        }

        public string UpdateButtonText 
        {
            get 
            {
                return _updateButtonText;
            }
            set 
            { 
                SetProperty(ref _updateButtonText, value, nameof(UpdateButtonText));
            } 
        }

        private bool _updateButtonEnabled;

        public bool UpdateButtonEnabled 
        { 
            get 
            {
                return _updateButtonEnabled;
            } 
            set 
            {
                SetProperty(ref _updateButtonEnabled, value, nameof(UpdateButtonEnabled));
            } 
        }

        private string _updateAllText => Localize("APP__SETTINGS_DEVICE_UPDATES_BUTTON_LABEL2__INFO");

        private string _searchForUpdatesText => Localize("APP__SETTINGS_DEVICE_UPDATES_BUTTON_LABEL1__INFO");

        public UpdateAppliancesListViewModel(IDeviceRepository deviceRepository, IGatewayService gatewayService, ISettingsBadgeCountViewModel settingsBadgeCountViewModel, ITelemetryService telemetryService) : base(GlobalAppContext.Instance.MainThreadDispatcher)
        {
            _deviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            _gatewayService = gatewayService ?? throw new ArgumentNullException(nameof(gatewayService));
            _settingsBadgeCountViewModel = settingsBadgeCountViewModel ?? throw new ArgumentNullException(nameof(settingsBadgeCountViewModel));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));

            // Set before the initial fill, so UpdateGateWays can replace it with the update-all
            // text when the cached gateways already report updates.
            UpdateButtonText = _searchForUpdatesText;
            UpdateGateWays(_gatewayService.Gateways);
            // No server load happens at construction; the button is usable as soon as the cached
            // rows are shown.
            UpdateButtonEnabled = true;
        }

        private RelayCommand _triggerUpdateSearchForDevices;

        public ICommand TriggerUpdateSearchForDevices
        {
            get
            {
                // Created on first access and reused afterwards.
                return _triggerUpdateSearchForDevices ?? (_triggerUpdateSearchForDevices = new RelayCommand(HandelTriggerSearchUpdateCommand));
            }
        }

        private void HandelTriggerSearchUpdateCommand(object obj)
        {
            // Runs without blocking the command. Reading task.Exception in the continuation
            // observes a fault from TriggerUpdate. The continuation itself completes normally, so
            // the error only breaks into an attached debugger.
            TaskHelper.FireAndForget(async () =>
            {
                await TriggerUpdate().ContinueWith(task =>
                {
                    if (task.Exception != null && Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                });
            });
        }

        private RelayCommand _triggerReloadCommand;

        public ICommand TriggerReloadCommand
        {
            get
            {
                return _triggerReloadCommand ?? (_triggerReloadCommand = new RelayCommand(HandleTriggerReloadCommand));
            }
        }

        private void HandleTriggerReloadCommand(object obj)
        {
            // The load is started without being awaited, so the command returns at once.
            LoadDataAsync().ConfigureAwait(false);
        }

        private async Task TriggerUpdate()
        {
            if (_updatesAvailable)
            {
                // Each update start creates a new timer. Its handler is removed in UpdateGateWays
                // once no row reports an update.
                _timer = new PCLTimer();
                _timer.TimerElapsed += Timer_TimerElapsed;

                try 
                {
                    UpdateButtonEnabled = false;
                    await _gatewayService.UpdateGateways(true);
                    // The timer starts only if UpdateGateways completes without throwing. The
                    // finally block resets the button in either case.
                    _timer.StartTime(TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));
                }
                finally 
                {
                    // Returns the button to the search state whatever the outcome. A later timer
                    // rebuild that still finds updates switches it back to update-all.
                    UpdateButtonText = _searchForUpdatesText;
                    _updatesAvailable = false;
                    UpdateButtonEnabled = true;
                }
            }
            else 
            {
                await LoadDataAsync().ConfigureAwait(false);
            }
        }

        private async Task LoadDataAsync()
        {
            try
            {
                // IsDataLoaded is reset here and set to true only once the load succeeds.
                IsDataLoaded = false;
                IsDataLoading = true;
                // The button is re-enabled and IsDataLoaded set only after both awaits succeed. If
                // either one throws, only IsDataLoading is reset.
                UpdateButtonEnabled = false;

                IList<Gateway> gateways = await _gatewayService.GetGatewaysAsync(true); ;
                UpdateGateWays(gateways);

                // The badge count is refreshed after the rows are rebuilt from the fresh server
                // list.
                await _settingsBadgeCountViewModel.UpdateAsync();
                UpdateButtonEnabled = true;
                IsDataLoaded = true;
            }
            finally
            {
                IsDataLoading = false;
            }
        }

        public void TrackScreen()
        {
            _telemetryService.SendScreenView("Settings updates");
        }

        private void UpdateGateWays(IList<Gateway> gateways)
        {
            // On null or empty input the method returns right after this call. That leaves an
            // empty list and leaves the button text, _updatesAvailable and the timer as they were.
            Gateways?.Clear();

            // Covers both cases, because a null list makes gateways?.Any() null, which is not
            // equal to true.
            if (true != gateways?.Any())
            {
                return;
            }

            // Null entries are skipped; for example, [g1, null, g2] yields two rows. The new
            // collection is assigned through the setter, so Gateways is notified.
            Gateways = new ObservableCollection<UpdateAppliancesListItemViewModel>(
                gateways?.Where(gateway => gateway != null).Select((gateway) => 
                new UpdateAppliancesListItemViewModel
                {
                    DeviceName = gateway.GetName(),
                    FirmwareVersion = gateway.FirmwareVersion,
                    AvailableVersion = gateway.AvailableVersion,
                    UpdateAvailable = gateway.IsUpdateAvailable,
                    UpdateInProgress = gateway.UpdateInProgress,
                }));

            // A single row with UpdateAvailable is enough to switch the button to update-all and
            // arm the update path.
            if (true == Gateways?.Any(item => item.UpdateAvailable))
            {
                UpdateButtonText = _updateAllText;
                _updatesAvailable = true;
            }
            else
            {
                UpdateButtonText = _searchForUpdatesText;
                _updatesAvailable = false;
            }

            // Stops the polling once no row reports an update. For example, when the timer's
            // rebuild finds all gateways current, the handler is removed and the timer is
            // disposed.
            if (_updatesAvailable == false && _timer != null)
            {
                _timer.TimerElapsed -= Timer_TimerElapsed;
                _timer.Dispose();
            }
        }

        private PCLTimer _timer;

        /// <summary>
        /// The timer reuses the service's cached gateways and does not fetch them from the server.
        /// It elapses on a worker thread, so the list, bound to the screen, is rebuilt on the main
        /// thread.
        /// </summary>
        private void Timer_TimerElapsed(object sender, EventArgs e)
        {
            MainThreadDispatcher.Invoke(() => UpdateGateWays(_gatewayService.Gateways));
        }
    }
}
