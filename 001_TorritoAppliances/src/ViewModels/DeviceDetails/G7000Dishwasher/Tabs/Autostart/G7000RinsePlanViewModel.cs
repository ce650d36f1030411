using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.Models.G7000Dishwasher;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarHelper;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart
{
    /// <summary>
    /// Creates, shows and deletes one autostart rinse plan of a dishwasher. Program and extras come
    /// from the dishwasher's program selection, as on its appliance tab; times, weekdays and the
    /// notification lead time are kept here and saved with the device's other plans.
    /// </summary>
    public class G7000RinsePlanViewModel : G7000ApplianceViewModel
    {
        private readonly IDeviceAutostartService _deviceAutostartService;
        private readonly List<NotificationObject> _notifications = new NotificationSelectionViewModel().Notifications;
        private IDictionary<long, string> _programNames;
        private List<RinsePlan> _rinsePlans;
        private string _fabricationNumber;
        private int? _selectedPlanIndex;
        private RinsePlan _selectedRinsePlan = new RinsePlan();
        private List<DayOfWeek> _repetitionDays = new List<DayOfWeek>();
        private int _notificationSelectedValue;

        public event EventHandler RinsePlanSavedSuccessfully;
        public event EventHandler<string> SaveRinsePlanFailed;
        public event EventHandler DeleteRinsePlanSucceeded;
        public event EventHandler<string> DeleteRinsePlanFailed;

        public string PageTitle => "APP__AUTOSTART_NAV_TITLE_NEW_SCHEDULE_RINSE_CYCLE__INFO".Localize();
        public string PageTitleViewAndEdit => "APP__AUTOSTART_NAV_TITLE_SCHEDULE_RINSE_CYCLE__INFO".Localize();
        public string DelayStartHeaderText => DelayStartTitle;
        public string SectionHeaderOption => "APP__AUTOSTART_HEADER_OPTIONS__INFO".Localize();
        public string DefaultOption => AdditionalOptionsKeyValue;
        public string DefaultSelectText => "APP__AUTOSTART_LABEL_PLEASE_SELECT__INFO".Localize();
        public string RepetitionTitle => "APP__AUTOSTART_LABEL_REPETITION__INFO".Localize();
        public string NotificationText => "APP__AUTOSTART_HEADER_NOTIFICATION_TIME__INFO".Localize();
        public string NotificationInfo => "APP__AUTOSTART_INFOTEXT_NOTIFICATION_TIME__INFO".Localize();
        public string DeleteButtonText => "APP__AUTOSTART_BUTTON_DELETE__INFO".Localize();
        public string DeleteRinsePlanConfirmationTitle => "APP__AUTOSTART_TITLE_DIALOG_DELETE_RINSE_CYCLE__INFO".Localize();
        public string DeleteRinseMessage => "APP__AUTOSTART_DESCRIPTION_DIALOG_DELETE_RINSE_CYCLE__INFO".Localize();
        public string OkButtonText => "W1F_T1F_Ref_APPWA_EINST_JA".Localize();
        public string CancelButtonText => "W1F_T1F_Ref_APPWA_EINST_NEIN".Localize();

        /// <summary>
        /// The plan opened for viewing or editing. The screen shows it as it builds its view, before
        /// it asks for the plans (<see cref="LoadOrCreateRinsePlan"/>): until they are read it is an
        /// empty plan, then the one at the opened index.
        /// </summary>
        public RinsePlan SelectedRinsePlan
        {
            get => _selectedRinsePlan;
            private set => SetProperty(ref _selectedRinsePlan, value);
        }

        public List<DayOfWeek> RepetitionDays
        {
            get => _repetitionDays;
            set => SetProperty(ref _repetitionDays, value);
        }

        /// <summary>
        /// Minutes before the start at which the user is notified; 0 is off.
        /// </summary>
        public int NotificationSelectedValue
        {
            get => _notificationSelectedValue;
            set => SetProperty(ref _notificationSelectedValue, value);
        }

        public G7000RinsePlanViewModel(IDeviceAutostartService deviceAutostartService, IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository,
            IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, IToastService toastService)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
        {
            _deviceAutostartService = deviceAutostartService ?? throw new ArgumentNullException(nameof(deviceAutostartService));
        }

        /// <summary>
        /// Program names from the device's appliance specification, as in the rinse plan list.
        /// </summary>
        public void LoadProgramNames(string fabricationNumber)
        {
            var device = DeviceRepository.GetManagedDevice(fabricationNumber)?.Device;
            var deviceAppSpec = device == null ? null : AppSpecService.Instance.GetAppSpecFor(device);
            var programIdProperty = deviceAppSpec?.DeviceFunctions?.Properties?.FirstOrDefault(item => item.Key == PropertyName.programIdProp);
            _programNames = programIdProperty?.Value?.Read?.FirstOrDefault()?.ValueMap;
        }

        /// <summary>
        /// Loads the device and its plans; with an index the plan at that place is shown.
        /// </summary>
        public async Task LoadOrCreateRinsePlan(string fabricationNumber, int? selectedPlanIndex)
        {
            _fabricationNumber = fabricationNumber;
            _selectedPlanIndex = selectedPlanIndex;
            LoadDevice(fabricationNumber);

            try
            {
                IsDataLoading = true;
                _rinsePlans = await _deviceAutostartService.GetAutostartRinsePlansAsync(fabricationNumber) ?? new List<RinsePlan>();
                if (selectedPlanIndex is int index && index >= 0 && index < _rinsePlans.Count)
                {
                    var plan = _rinsePlans[index];
                    NotificationSelectedValue = plan.StartDelay;
                    RepetitionDays = plan.Days;
                    SelectedRinsePlan = plan;
                }
            }
            catch (Exception exception)
            {
                OnErrorOccured(this, new ErrorEventArgs("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO".Localize(), exception));
            }
            finally
            {
                IsDataLoading = false;
            }
        }

        internal override void RegisterApplianceObserver()
        {
            // The appliance keeps a new plan's and the autostart's model beside the dishwasher's, filled by the same updates.
            GetApplianceModel<G7000AutostartNewRinsePlanModel>();
            GetApplianceModel<G7000AutostartModel>();
            base.RegisterApplianceObserver();
        }

        /// <summary>
        /// A new plan's start time and extras can be chosen as the new plan's model shows them (mobile control, eco or smart
        /// start), its program as the autostart tab's model shows its choice.
        /// </summary>
        public override void UpdateViewStates()
        {
            base.UpdateViewStates();
            var fields = new List<Field>(EditableFields);
            fields.AddRange(GetApplianceModel<G7000AutostartNewRinsePlanModel>()?.GetVisibleFields() ?? new List<Field>());
            fields.AddRange(GetApplianceModel<G7000AutostartModel>()?.GetVisibleFields() ?? new List<Field>());
            EditableFields = fields.Distinct().ToList();
        }

        /// <summary>
        /// The picked start only moves the plan's times; nothing is written to the dishwasher.
        /// </summary>
        public override void SelectStartTime(TimeSpan absoluteStartTime)
        {
            AbsoluteStartTime = ToTimeOfDay(absoluteStartTime);
            AbsoluteEndTime = ToTimeOfDay(absoluteStartTime.Add(PlanDuration));
            OnPropertyChanged(nameof(StartTime));
        }

        /// <summary>
        /// A programme chosen after the start time brings its duration: the plan's end follows it, before the screen reads it.
        /// </summary>
        protected override void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Duration))
            {
                AbsoluteEndTime = ToTimeOfDay(AbsoluteStartTime.Add(PlanDuration));
            }
            base._appliance_PropertyChanged(sender, e);
        }

        public override void SelectEndTime(TimeSpan absoluteEndTime)
        {
            AbsoluteEndTime = ToTimeOfDay(absoluteEndTime);
            AbsoluteStartTime = ToTimeOfDay(absoluteEndTime.Subtract(PlanDuration));
            OnPropertyChanged(nameof(EndTime));
        }

        /// <summary>
        /// Saves the plan from the current selection: a new plan is added to the device's plans, an
        /// opened one is replaced.
        /// </summary>
        public async Task SaveRinsePlan()
        {
            try
            {
                IsDataLoading = true;
                var startTime = ToTimeOfDay(WasDelayTimePickerDragged ? AbsoluteStartTime : StartTime);
                var plan = new RinsePlan((int)(MobileControlModel?.ProgramId?.Value ?? ProgramId), new DateTimeOffset(DateTime.Today.Add(startTime)), PlanDuration,
                    RepetitionDays ?? new List<DayOfWeek>(), startDelay: NotificationSelectedValue)
                {
                    Activated = true,
                    Extras = Extras == null ? null : new RinseplanExtras
                    {
                        Express = IsExtraSelected(G7000DishWasherExtrasType.ExtraExpress),
                        HotZone = IsExtraSelected(G7000DishWasherExtrasType.ExtraHotZone),
                        Clean = IsExtraSelected(G7000DishWasherExtrasType.ExtraClean),
                        Dry = IsExtraSelected(G7000DishWasherExtrasType.ExtraDry)
                    }
                };

                var plans = new List<RinsePlan>(_rinsePlans ?? await _deviceAutostartService.GetAutostartRinsePlansAsync(_fabricationNumber) ?? new List<RinsePlan>());
                if (_selectedPlanIndex is int index && index >= 0 && index < plans.Count)
                {
                    plans[index] = plan;
                }
                else
                {
                    plans.Add(plan);
                }

                await _deviceAutostartService.SaveAutostartRinsePlansAsync(_fabricationNumber, plans);
                _rinsePlans = plans;
                IsDataLoading = false;
                RinsePlanSavedSuccessfully?.Invoke(this, EventArgs.Empty);
            }
            catch (BaseException exception)
            {
                IsDataLoading = false;
                SaveRinsePlanFailed?.Invoke(this, exception.LocalizedMessage);
            }
            catch (Exception exception)
            {
                IsDataLoading = false;
                SaveRinsePlanFailed?.Invoke(this, exception.Message);
            }
        }

        public async Task DeleteRinsePlan(int? index)
        {
            try
            {
                IsDataLoading = true;
                var plans = new List<RinsePlan>(_rinsePlans ?? new List<RinsePlan>());
                // A missing index throws here and is reported like any failed delete.
                plans.RemoveAt(index.Value);
                await _deviceAutostartService.SaveAutostartRinsePlansAsync(_fabricationNumber, plans);
                _rinsePlans = plans;
                IsDataLoading = false;
                DeleteRinsePlanSucceeded?.Invoke(this, EventArgs.Empty);
            }
            catch (BaseException exception)
            {
                IsDataLoading = false;
                DeleteRinsePlanFailed?.Invoke(this, exception.LocalizedMessage);
            }
            catch (Exception exception)
            {
                IsDataLoading = false;
                DeleteRinsePlanFailed?.Invoke(this, exception.Message);
            }
        }

        public string GetNotificationString(int startDelay)
        {
            return _notifications.FirstOrDefault(notification => notification.NotificationValue == startDelay)?.NotificationTitle;
        }

        public string GetProgramName(int programId)
        {
            return AutostartCalendarFormatHelper.GetProgramNameFor(new RinsePlan { ProgramId = programId }, _programNames);
        }

        public string GetRepetitionString(List<DayOfWeek> days)
        {
            return string.Join(", ", days.Select(day => day.GetDayOfWeekTranslation()));
        }

        public string GetStartTimeFormated(DateTimeOffset start)
        {
            return start.ToString("t");
        }

        public string GetEndTimeFormated(DateTimeOffset start, TimeSpan duration)
        {
            return start.Add(duration).ToString("t");
        }

        private TimeSpan PlanDuration => MobileControlModel?.Duration?.Value ?? TimeSpan.Zero;

        private bool IsExtraSelected(G7000DishWasherExtrasType type)
        {
            return Extras.Any(extra => extra.ExtrasType == type && extra.IsSelected);
        }

        /// <summary>
        /// Wraps a time into one day, e.g. -01:30 becomes 22:30 and 25:00 becomes 01:00.
        /// </summary>
        private static TimeSpan ToTimeOfDay(TimeSpan time)
        {
            var ticks = time.Ticks % TimeSpan.TicksPerDay;
            return TimeSpan.FromTicks(ticks < 0 ? ticks + TimeSpan.TicksPerDay : ticks);
        }
    }
}
