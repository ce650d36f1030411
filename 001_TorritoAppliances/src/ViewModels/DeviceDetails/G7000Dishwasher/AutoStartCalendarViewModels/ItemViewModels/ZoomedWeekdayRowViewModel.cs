/*
 * Day row for the zoomed view, holding the weekday label, that day's raw rinse plans and the
 * program-name map used to label them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Torrito.Appliances.Extensions;
using Torrito.Core.Model.Model;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels
{
    public class ZoomedWeekdayRowViewModel : BaseZoomedRowViewModel
    {
        /// <summary>
        /// Passed through from the overview; may be null when the device's app spec had no program
        /// names.
        /// </summary>
        public IDictionary<long, string> ProgramNames;
        public readonly DayOfWeek DayOfWeek;

        public bool IsToday
        {
            get { return DayOfWeek == DateTime.Now.DayOfWeek; }
        }

        public string WeekdayText { get; }
        public IList<RinsePlan> Entries { get; }

        public ZoomedWeekdayRowViewModel(bool isEmptyView, DayOfWeek dayOfWeek, IList<RinsePlan> entries, IDictionary<long, string> programNames) : base(isEmptyView)
        {
            DayOfWeek = dayOfWeek;

            // Same labelling as the standard day row: translation first, then the culture's
            // abbreviated name cut to two characters.
            WeekdayText = DayOfWeek.GetDayOfWeekTranslation();
            if (string.IsNullOrWhiteSpace(WeekdayText))
            {
                WeekdayText = DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(DayOfWeek);
                if (WeekdayText.Length > 2)
                {
                    WeekdayText = WeekdayText.Substring(0, 2);
                }
            }

            // Entries may be null when the overview loaded no plans.
            Entries = entries;
            ProgramNames = programNames;
        }
    }
}
