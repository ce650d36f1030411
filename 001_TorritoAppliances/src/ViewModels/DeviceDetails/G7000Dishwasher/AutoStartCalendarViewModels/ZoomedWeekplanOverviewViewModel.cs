/*
 * Overrides the base overview's two row factories so that they build zoomed header and weekday
 * rows, handing each one the current IsWeekPlanEmpty value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;


namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels
{
  public class ZoomedWeekplanOverviewViewModel : BaseWeekplanOverviewViewModel
  {
    public ZoomedWeekplanOverviewViewModel(IDeviceRepository deviceRepository, IDeviceAutostartService autostartService)
       : base(deviceRepository, autostartService)
    {
    }

    protected override BaseRowViewModel CreateHeaderRow()
    {
      return new ZoomedWeekdayHeaderRowViewModel(this.IsWeekPlanEmpty);
    }

    protected override BaseRowViewModel CreateRow(DayOfWeek currentDay, IEnumerable<Core.Model.Model.RinsePlan> weekDayEntries)
    {
      // A null entry sequence is passed on as null rather than as an empty list, so the row can
      // tell it apart from a day with no entries; otherwise ToList copies the entries into a list.
      return new ZoomedWeekdayRowViewModel(IsWeekPlanEmpty, currentDay, weekDayEntries == null ? null : weekDayEntries.ToList(), ProgramNames);
    }
  }
}
