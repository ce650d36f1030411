using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Model.Model;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart
{
    /// <summary>
    /// The weekdays on which a rinse plan repeats. The first entry has no weekday and stands for
    /// every day: it is selected exactly when all seven days are.
    /// </summary>
    public class G7000RepetitionViewModel : ViewModelBase
    {
        private static readonly DayOfWeek[] Week =
        {
            DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday
        };

        public string PageTitle => "APP__AUTOSTART_NAV_TITLE_REPETITION__INFO".Localize();

        public string SectionHeaderTitle => "APP__AUTOSTART_HEADER_REPETITION__INFO".Localize();

        public List<DayOfWeekModel> DaysOfWeek { get; }

        public G7000RepetitionViewModel() : base()
        {
            DaysOfWeek = new List<DayOfWeekModel> { new DayOfWeekModel { DayOfWeekNameLocalized = "APP__AUTOSTART_LABEL_EVERY_DAY__INFO".Localize() } };
            DaysOfWeek.AddRange(Week.Select(day => new DayOfWeekModel { DayOfWeek = day, DayOfWeekNameLocalized = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day) }));
        }

        /// <summary>
        /// The selected weekdays, Monday first; setting it selects exactly those days.
        /// </summary>
        public List<DayOfWeek> SelectedDaysOfWeek
        {
            get => DaysOfWeek.Where(day => day.DayOfWeek.HasValue && day.IsSelected).Select(day => day.DayOfWeek.Value).ToList();
            set
            {
                foreach (var day in DaysOfWeek.Where(day => day.DayOfWeek.HasValue))
                {
                    day.IsSelected = value?.Contains(day.DayOfWeek.Value) == true;
                }
                SetAllWeekDaysSelectionControl();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gives every weekday the state of the every-day entry.
        /// </summary>
        public void SelectAllWeekDays()
        {
            foreach (var day in DaysOfWeek.Skip(1))
            {
                day.IsSelected = DaysOfWeek[0].IsSelected;
            }
        }

        /// <summary>
        /// Selects the every-day entry when all weekdays are selected, and clears it otherwise.
        /// </summary>
        public void SetAllWeekDaysSelectionControl()
        {
            DaysOfWeek[0].IsSelected = DaysOfWeek.Skip(1).All(day => day.IsSelected);
        }
    }
}
