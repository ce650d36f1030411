/*
 * Builds the weekly autostart overview for one device as a list of row view models. Init must run
 * first: it stores the device identifier and reads a program-id-to-name map from the device's app
 * spec, and LoadData throws if no identifier was stored. LoadData fetches the rinse plans from the
 * autostart service, and CreateContent turns them into a header row plus one row per weekday.
 * Subclasses decide what each row looks like through CreateHeaderRow and CreateRow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.Models.G7000Dishwasher;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Model;
using Torrito.Core.Model.Model.Autostart;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels
{
    public abstract class BaseWeekplanOverviewViewModel : ViewModelBase
    {
        protected readonly IDeviceRepository _deviceRepository;
        protected readonly IDeviceAutostartService _autostartService;
        /// <summary>
        /// Program id to display name, taken from the value map of the first read entry of the
        /// programId property; it stays null if any link in that chain is missing.
        /// </summary>
        protected IDictionary<long, string> ProgramNames;
        /// <summary>
        /// Rinse plans from the last load; null before the first load and after a failed one.
        /// </summary>
        private IList<RinsePlan> _entries;
        protected string DeviceIdentifier;

        /// <summary>
        /// weekDayEntries is null when no plans are loaded; otherwise it is a deferred filter over
        /// the loaded plans, not a materialised list.
        /// </summary>
        protected abstract BaseRowViewModel CreateRow(DayOfWeek currentDay, IEnumerable<RinsePlan> weekDayEntries);

        protected abstract BaseRowViewModel CreateHeaderRow();

        public string WeeklyOverviewTitle
        {
            get
            {
                return "APP__AUTOSTART2_NAV_TITLE_WEEKLY_OVERVIEW__INFO".Localize();
            }
        }

        public string CloseText
        {
            get { return "APP__AUTOSTART2_BUTTON_CLOSE_WEEKLY_OVERVIEW__INFO".Localize(); }
        }

        public string ErrorTitle => "APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO".Localize();

        #region Content

        private ObservableRangeCollection<BaseRowViewModel> _content;
        protected bool ShowShortWeekRowTime { get; private set; }

        #endregion Content

        public ObservableRangeCollection<BaseRowViewModel> Content
        {
            get { return _content; }
            set { SetProperty(ref _content, value); }
        }

        #region IsWeekPlanEmpty

        private bool _isWeekPlanEmpty;

        public bool IsWeekPlanEmpty
        {
            get { return _isWeekPlanEmpty; }
            set { SetProperty(ref _isWeekPlanEmpty, value); }
        }

        #endregion IsWeekPlanEmpty

        /// <summary>
        /// ModuleTitle is set here so the page title is present before any data loads.
        /// </summary>
        protected BaseWeekplanOverviewViewModel(IDeviceRepository deviceRepository, IDeviceAutostartService autostartService) : base(null)
        {
            _deviceRepository = deviceRepository ?? throw new ArgumentNullException("deviceRepository");
            _autostartService = autostartService ?? throw new ArgumentNullException("autostartService");
            ModuleTitle = WeeklyOverviewTitle;
        }

        public void Init(string identifier)
        {
            // The identifier is stored before the device lookup, so LoadData can still run when
            // the device is not found and ProgramNames stays unset.
            DeviceIdentifier = identifier;
            var managedDevice = _deviceRepository.GetManagedDevice(identifier);
            if(managedDevice?.Device == null)
            {
                return;
            }

            var deviceAppSpec = AppSpecService.Instance.GetAppSpecFor(managedDevice.Device);

            // Each step is null-conditional, so a missing spec, function list or property yields
            // null rather than an exception.
            var programIdProperty = deviceAppSpec?.DeviceFunctions?.Properties?.FirstOrDefault(item => item.Key == PropertyName.programIdProp);

            ProgramNames = programIdProperty?.Value?.Read?.FirstOrDefault()?.ValueMap;
        }

        /// <summary>
        /// Failures from the service are caught and reported through OnErrorOccured with the
        /// localized error title. The finally block rebuilds the content even after an error, so
        /// the view still gets a header and seven empty day rows. The missing-identifier check runs
        /// before the try, so that exception leaves the loading flags and content untouched.
        /// </summary>
        public async Task LoadData(bool showShortWeekRowTime)
        {
            ShowShortWeekRowTime = showShortWeekRowTime;

            if (string.IsNullOrWhiteSpace(DeviceIdentifier))
            {
                throw new ArgumentException("Parameter has to be filled.", nameof(DeviceIdentifier));
            }

            IsDataLoading = true;
            IsDataLoaded = false;

            try
            {
                _entries = await _autostartService.GetAutostartRinsePlansAsync(DeviceIdentifier);
                IsDataLoaded = true;
            }
            catch (Exception)
            {
                _entries = null;
                OnErrorOccured(this, new ErrorEventArgs(ErrorTitle));
                IsDataLoaded = false;
            }
            finally
            {
                IsDataLoading = false;
                CreateContent();
            }
        }

        private void CreateContent()
        {
            // True both when the load failed (null) and when the device has no plans.
            IsWeekPlanEmpty = _entries?.Any() != true;

            var rows = new List<BaseRowViewModel> {CreateHeaderRow()};

            var finished = false;

            // The loop starts at the culture's first day of the week and stops once it returns
            // there. For example, with Monday first it adds Monday through Saturday, wraps to
            // Sunday, then stops on Monday, giving 7 day rows plus the header.
            var currentDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // The largest DayOfWeek value is Saturday, so stepping past it wraps to Sunday.
            var lastWeekday = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Max();
            while (!finished)
            {
                var weekDayEntries = _entries?.Where(i => i.Days?.Contains(currentDay) == true);

                rows.Add(CreateRow(currentDay, weekDayEntries));

                currentDay = (DayOfWeek) ((int) currentDay + 1);
                if ((int) currentDay > (int) lastWeekday)
                {
                    currentDay = DayOfWeek.Sunday;
                }

                finished = currentDay == CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            }

            // Content is replaced as a whole rather than edited in place, so a single property
            // change reaches the view.
            Content = new ObservableRangeCollection<BaseRowViewModel>(rows);
        }
    }
}
