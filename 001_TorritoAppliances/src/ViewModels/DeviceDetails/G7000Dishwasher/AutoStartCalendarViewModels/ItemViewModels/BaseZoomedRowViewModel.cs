/*
 * Base for rows in the zoomed, hour-by-hour view, supplying a shared time axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels
{
    public class BaseZoomedRowViewModel : BaseRowViewModel
    {
        public IList<DateTimeOffset> Times
        {
            // Builds 25 hourly points from 0:00 to 24:00 on the minimum date, anew on every read.
            get { return Enumerable.Range(0, 25).Select(i => DateTimeOffset.MinValue.AddHours(i)).ToList(); }
        }

        public BaseZoomedRowViewModel(bool isEmptyView)
            : base(isEmptyView)
        {
        }
    }
}
