/*
 * Day row for the standard overview, holding the weekday label and that day's entries grouped by
 * time of day.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.Models.G7000Dishwasher;
using Torrito.Core.Model.Model.Autostart;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels
{
    public class WeekdayRowViewModel : BaseRowViewModel
    {
        public readonly DayOfWeek DayOfWeek;

        public bool IsToday
        {
            // Compares against the local clock on every read, so the value changes after midnight.
            get { return DayOfWeek == DateTime.Now.DayOfWeek; }
        }

        public string WeekdayText { get; }
        public IDictionary<TimeOfDayType, WeekplanTimeOfDayEntry> Entries { get; }

        public WeekdayRowViewModel(bool isEmptyView, DayOfWeek dayOfWeek, IDictionary<TimeOfDayType, WeekplanTimeOfDayEntry> entries) : base(isEmptyView)
        {
            DayOfWeek = dayOfWeek;

            // Uses the app translation first; if that is blank, it falls back to the culture's
            // abbreviated day name cut to two characters, for example "Mon" becomes "Mo".
            WeekdayText = DayOfWeek.GetDayOfWeekTranslation();
            if (string.IsNullOrWhiteSpace(WeekdayText))
            {
                WeekdayText = DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek);
                if (WeekdayText.Length > 2)
                {
                    WeekdayText = WeekdayText.Substring(0, 2);
                }
            }

            Entries = entries;
        }
    }
}
