/*
 * Backs the dishwasher autostart tab: it fetches the rinse plans for the current device's
 * fabrication number from the autostart service, wraps each in an item view model, and raises
 * events so the view can redraw or show errors. Activation changes and deletions edit the cached
 * plan list and write the whole list back through the same service. The cached list and the item
 * list are kept index-aligned, so the plans must be loaded before any toggle or delete by index.
 * Separately, appliance property changes feed the power and auto-dosing flags, and the auto-dosing
 * switch is written to the appliance through the base class's queued write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Observer;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T7DishWasher.ApplianceData;
using Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Exceptions;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs
{
    public class G7000AutostartViewModel : BaseMobileControlDeviceViewModel, ITabViewModel
    {
        /// <summary>
        /// Raised by LoadDataAsync when fetching fails, carrying the localized message for
        /// BaseException or the plain exception message otherwise.
        /// </summary>
        public event EventHandler<string> RinsePlansDataRetrivalFailed;
        /// <summary>
        /// Raised after every GetAllRinsePlans call, and by DeleteRinsePlan once the last plan is
        /// gone, so the view can rebuild its list or show the empty state.
        /// </summary>
        public event EventHandler RefreshRinsePlans;
        public event EventHandler<string> DeleteRinsePlanFailed;
        public event EventHandler<string> ChangeRinsePlanActiveStatusFailed;
        /// <summary>
        /// Raised only when all plans are switched at once; a single-plan toggle updates
        /// AreAllRinsePlansActivated instead.
        /// </summary>
        public event EventHandler RefreshRinsePlansActiveStatus;
        /// <summary>
        /// Carries the index of the plan that was removed, so the view can drop the matching row.
        /// </summary>
        public event EventHandler<int> DeleteRinsePlanSucceeded;

        private bool _isTabSelected;
        public string TabTitle => "APP__MOBILE_CONTROL_TAB_AUTOSTART__INFO".Localize();

        public string WeeklyOverviewText => "APP__AUTOSTART2_NAV_TITLE_WEEKLY_OVERVIEW__INFO".Localize();

        public string WeeklyOverviewSubtitleText => "APP__AUTOSTART_INFOTEXT_WEEKLY_SCHEDULE__INFO".Localize();

        public string NoScheduledText => "APP__AUTOSTART_INFOTEXT_NO_SCHEDULE_RINSECYCLE_TITLE__INFO".Localize();

        public string NoScheduledInfoText => "APP__AUTOSTART_INFOTEXT_NO_SCHEDULE_RINSECYCLE__INFO".Localize();

        public string AutoDosText => "APP__AUTOSTART_LABEL_AUTODOS__INFO".Localize();

        public string AutoDosInfoText => "APP__AUTOSTART_INFOTEXT_AUTODOS__INFO".Localize();

        public string AutodosTitle => "APP__MOBILE_CONTROL_HEADLINE_AUTODOS__INFO".Localize();

        public string AddNewSchedulerButtonText => "APP__AUTOSTART_BUTTON_NEW_SCHEDULE_RINSE_CYCLE__INFO".Localize();

        public string NewSchedulePageTitle => "APP__AUTOSTART_NAV_TITLE_NEW_SCHEDULE_RINSE_CYCLE__INFO".Localize();

        public string SchedulePageTitleViewAndEdit => "APP__AUTOSTART_NAV_TITLE_SCHEDULE_RINSE_CYCLE__INFO".Localize();

        public string NewScheduleCloseButtonTitle => "APP__AUTOSTART_BUTTON_CLOSE_NEW_SCHEDULE_RINSE_CYCLE__INFO".Localize();

        public string YourEntriesTitle => "APP__UTOSTART_HEADLINE_YOUR_ENTRIES__INFO".Localize();

        public string AllEntriesTitle => "APP__AUTOSTART_LABEL_ALL_ENTRIES__INFO".Localize();

        public string DeleteRinsePlanConfirmationTitle => "APP__AUTOSTART_TITLE_DIALOG_DELETE_RINSE_CYCLE__INFO".Localize();

        public string DeleteRinseMessage => "APP__AUTOSTART_DESCRIPTION_DIALOG_DELETE_RINSE_CYCLE__INFO".Localize();

        public string DeleteRinsePlanOkButton => "W1F_T1F_Ref_APPWA_EINST_JA".Localize();

        public string DeleteRinsePlanCancelButton => "W1F_T1F_Ref_APPWA_EINST_NEIN".Localize();

        public string DeleteRinsePlanButton => "APP__AUTOSTART_BUTTON_DELETE__INFO".Localize();

        /// <summary>
        /// A plain List, so adding or removing items raises no change notification; views learn
        /// about changes through the events above. Index i here matches index i of _rinsePlanList.
        /// </summary>
        public List<G7000AutostartRinsePlan_ItemViewModel> RinsePlans { get; }

        public bool IsTabSelected
        {
            get => _isTabSelected;
            set => SetProperty(ref _isTabSelected, value);
        }

        private bool _isPowerOn;

        /// <summary>
        /// Refreshed from the appliance model's IsPowerOn when the appliance reports that property
        /// changed.
        /// </summary>
        public bool IsPowerOn
        {
            get => _isPowerOn;
            private set => SetProperty(ref _isPowerOn, value);
        }

        private bool _useAutoDos;

        public bool UseAutoDos
        {
            get => _useAutoDos;
            set => SetProperty(ref _useAutoDos, value);
        }

        private bool _areAllRinsePlansActivated;

        /// <summary>
        /// Recomputed as "every plan is activated" after a fetch and after a single-plan toggle; an
        /// empty plan list gives true, because All over no items is true.
        /// </summary>
        public bool AreAllRinsePlansActivated
        {
            get => _areAllRinsePlansActivated;
            set => SetProperty(ref _areAllRinsePlansActivated, value);
        }

        private bool _isAutoDosEnabled;

        public bool IsAutoDosEnabled
        {
            get => _isAutoDosEnabled;
            set => SetProperty(ref _isAutoDosEnabled, value);
        }

        public System.Windows.Input.ICommand TabSelectedCommand { get; set; }

        /// <summary>
        /// Null until a fetch succeeds with a device set; toggles and deletes index into this list.
        /// </summary>
        private List<RinsePlan> _rinsePlanList;
        private readonly IDeviceAutostartService _deviceAutostartService;
        private readonly IConnectivity _connectivityService;
        private readonly IDeviceRepository _deviceRepository;
        private readonly IPlatformHelper _platformHelper;

        /// <summary>
        /// Casts the mobile control model to RemoteStatusModel; a null model, program id or power
        /// value makes the result false. For example, power on but program id not visible gives
        /// false.
        /// </summary>
        public override bool ApplianceIsOn => (((RemoteStatusModel)MobileControlModel)?.ProgramId?.IsVisible ?? false) &&
                                              (((RemoteStatusModel)MobileControlModel)?.IsPowerOn?.Value ?? false);

        public G7000AutostartViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository,
            IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService,
            IToastService toastService, IDeviceAutostartService deviceAutostartService, IConnectivity connectivityService,
            IPlatformHelper platformHelper)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
        {
            _deviceAutostartService = deviceAutostartService ?? throw new ArgumentNullException(nameof(deviceAutostartService));
            _connectivityService = connectivityService ?? throw new ArgumentNullException(nameof(connectivityService));
            // Kept here as well as passed to the base, because each rinse plan item view model is
            // built with it.
            _deviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            _platformHelper = platformHelper ?? throw new ArgumentNullException(nameof(platformHelper));

            RinsePlans = new List<G7000AutostartRinsePlan_ItemViewModel>();
        }

        internal override void RegisterApplianceObserver()
        {
            RegisterApplianceObserver<G7000AutostartModel>();
        }

        /// <summary>
        /// Looked up from the base on each access and may be null, which the handlers below guard
        /// against.
        /// </summary>
        internal G7000AutostartModel G7000AutostartModel
        {
            get
            {
                return GetApplianceModel<G7000AutostartModel>();
            }
        }

        internal override ApplianceModel ApplianceModel => G7000AutostartModel;

        public async Task LoadDataAsync()
        {
            try
            {
                // Without a network the method stops before touching the loading flags; the event
                // carries a retry delegate that calls this method again.
                if (_connectivityService.NetworkConnectionAvailable == false)
                {
                    TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments
                    {
                        RetryLoadingDataMethod = () => LoadDataAsync(),
                        NavigateBack = NavigateBackModeEnum.AlwaysNavigateBack
                    });
                    return;
                }

                IsDataLoaded = false;
                IsDataLoading = true;
                // GetAllRinsePlans already sets AreAllRinsePlansActivated; the next line sets it
                // again from the same list.
                await GetAllRinsePlans();
                AreAllRinsePlansActivated = _rinsePlanList.All(e => e.Activated);
                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException exception)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                RinsePlansDataRetrivalFailed?.Invoke(this, exception?.LocalizedMessage);
            }
            catch (Exception e)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                RinsePlansDataRetrivalFailed?.Invoke(this, e?.Message);
            }
        }

        public async Task GetAllRinsePlans()
        {
            // With no device the fetch is skipped, the previous list stays, and the refresh event
            // is still raised.
            if (Device != null)
            {
                _rinsePlanList = await _deviceAutostartService.GetAutostartRinsePlansAsync(Device.FabricationNumber);
                CreateRinsePlanItems();
            }
            RefreshRinsePlans?.Invoke(this, EventArgs.Empty);
            if (_rinsePlanList != null)
            {
                AreAllRinsePlansActivated = _rinsePlanList.All(e => e.Activated);
            }
        }

        private void CreateRinsePlanItems()
        {
            // Cleared first so a rebuild never duplicates items; each item gets its plan and the
            // device's fabrication number.
            RinsePlans.Clear();
            if (_rinsePlanList?.Count > 0)
            {
                foreach (var rinsePlan in _rinsePlanList)
                {
                    RinsePlans?.Add(new G7000AutostartRinsePlan_ItemViewModel(_deviceRepository, _platformHelper, rinsePlan, Device.FabricationNumber));
                }
            }
        }

        public override void ResetDevice()
        {
            DeviceDidUpdate(true);
        }

        /// <summary>
        /// Only the three listed property names update local flags; the base handler runs for every
        /// name afterwards.
        /// </summary>
        protected override void _appliance_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsPowerOn":
                    IsPowerOn = G7000AutostartModel?.IsPowerOn?.Value ?? false;
                    break;
                case "UseAutoDos":
                    UseAutoDos = G7000AutostartModel?.UseAutoDos?.Value ?? false;
                    break;
                // The container-inserted notification is answered by reading the model's
                // IsAutoDosEnabled, not a value named after the notification.
                case "IsAutoDosContainerInserted":
                    IsAutoDosEnabled = G7000AutostartModel?.IsAutoDosEnabled ?? false;
                    break;
            }

            base._appliance_PropertyChanged(sender, e);
        }

        public override void UpdateFieldVisibilities()
        {
            // With no appliance model registered yet, VisibleFields keeps its previous value.
            if (G7000AutostartModel == null)
                return;

            var fields = G7000AutostartModel.GetVisibleFields();
            VisibleFields = fields;
        }

        public async Task ActivateAllRinsePlansSwitchSectionViewValueChanged(bool active)
        {
            // Writes the backing field directly, so no property change is raised for the switch
            // the user just flipped.
            _areAllRinsePlansActivated = active;
            await ChangeRinsePlanActiveStatus(active);
        }

        /// <summary>
        /// A null index applies isActive to every plan; otherwise only the plan at that index
        /// changes. Example: plans [on, off, on] with index 1 set on become [on, on, on], so
        /// AreAllRinsePlansActivated becomes true.
        /// </summary>
        public async Task ChangeRinsePlanActiveStatus(bool isActive, int? rinsePlanIndex = null)
        {
            // Nothing is loaded yet, so there is nothing to change or save; the loading flags stay
            // untouched.
            if (_rinsePlanList == null)
            {
                return;
            }

            try
            {
                IsDataLoaded = false;
                IsDataLoading = true;
                if (rinsePlanIndex == null)
                {
                    foreach (var rinsePlan in _rinsePlanList)
                    {
                        rinsePlan.Activated = isActive;
                    }

                    CreateRinsePlanItems();
                    RefreshRinsePlansActiveStatus.Invoke(this, null);
                }
                else
                {
                    _rinsePlanList[rinsePlanIndex.Value].Activated = isActive;
                    AreAllRinsePlansActivated = _rinsePlanList.All(e => e.Activated);
                    CreateRinsePlanItems();
                }

                // The local list and items are changed before this save, and the catch blocks do
                // not revert them, so a failed save leaves the edits showing locally.
                await _deviceAutostartService.SaveAutostartRinsePlansAsync(Device.FabricationNumber, _rinsePlanList);
                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException exception)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                ChangeRinsePlanActiveStatusFailed?.Invoke(this, exception.LocalizedMessage);
            }
            catch (Exception e)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                ChangeRinsePlanActiveStatusFailed?.Invoke(this, e.Message);
            }
        }

        /// <summary>
        /// Removes the plan at index by saving a copy without it first; the local lists are only
        /// shortened after the save succeeds. Example: plans A, B, C with index 1 save A, C, then
        /// drop B locally.
        /// </summary>
        public async Task DeleteRinsePlan(int index)
        {
            try
            {
                IsDataLoaded = false;
                IsDataLoading = true;
                var plans = new List<RinsePlan>(_rinsePlanList);
                plans.RemoveAt(index);
                await _deviceAutostartService.SaveAutostartRinsePlansAsync(Device.FabricationNumber, plans);
                RinsePlans.RemoveAt(index);
                _rinsePlanList.RemoveAt(index);
                // When the last plan is deleted, the refresh event lets the view switch to its
                // empty state.
                if (RinsePlans.Count == 0)
                    RefreshRinsePlans?.Invoke(this, EventArgs.Empty);

                IsDataLoading = false;
                IsDataLoaded = true;
                DeleteRinsePlanSucceeded?.Invoke(this, index);
            }
            catch (IndexOutOfRangeException e)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                DeleteRinsePlanFailed?.Invoke(this, e.Message);
            }
            catch (BaseException exception)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                DeleteRinsePlanFailed?.Invoke(this, exception.LocalizedMessage);
            }
            catch (Exception e)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                DeleteRinsePlanFailed?.Invoke(this, e.Message);
            }
        }

        public void SwitchAutoDos()
        {
            // The lambda reads UseAutoDos when the queued work runs, so the bound value must
            // already be set before this is called.
            this.Enqueue(WorkItem.WriteToDevice, () => this.SwitchAutoDosAsync());
        }

        private async Task SwitchAutoDosAsync()
        {
            // Writes the single UseAutoDos parameter under the UseAutoDos property type, using the
            // current value of the view model property.
            var deviceModel = AppliancePropertyType.UseAutoDos;
            var parameters = new Dictionary<ParameterName, object>() { { ParameterName.UseAutoDos, UseAutoDos } };
            await this.SendWriteRequest(deviceModel, parameters);
        }

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            // This tab offers no program selection, so there is no selection view model to return.
            return null;
        }
    }
}
