/*
 * Header row for the zoomed view, labelling each of the 25 hourly points.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels
{
    public class ZoomedWeekdayHeaderRowViewModel : BaseZoomedRowViewModel
    {
        public IList<string> TimeStrings
        {
            // Uses the current culture's short time pattern, so the first and last labels both
            // show midnight.
            get { return Times.Select(i => i.ToString("t")).ToList(); }
        }

        public ZoomedWeekdayHeaderRowViewModel(bool isEmptyView)
            : base(isEmptyView)
        {
        }
    }
}
