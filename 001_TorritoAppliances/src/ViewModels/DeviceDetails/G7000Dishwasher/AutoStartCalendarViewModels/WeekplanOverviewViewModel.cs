/*
 * Turns rinse plans into the rows of a weekly auto-start overview: a weekday header row and one
 * row per day. Each day row gets a map from time of day to a slot entry, built by
 * CreateWeekdayEntries from that day's plans. Program names are looked up through
 * AutostartCalendarFormatHelper against the inherited ProgramNames, and times follow
 * ShowShortWeekRowTime. Both row kinds receive the inherited IsWeekPlanEmpty value when they are
 * created.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Torrito.Core.Cloud.Interfaces;
  using Core.Model.Autostart;
  using Core.Model.Model;
  using Torrito.Core.CloudConnection.REST.Interfaces;
  using Torrito.Appliances.Models.G7000Dishwasher;
  using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarHelper;
  using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
  using Torrito.Core.Model.Model.Autostart;

  public class WeekplanOverviewViewModel : BaseWeekplanOverviewViewModel
  {
    public WeekplanOverviewViewModel(IDeviceRepository deviceRepository, IDeviceAutostartService autostartService) : base(deviceRepository, autostartService)
    {

    }

    protected override BaseRowViewModel CreateHeaderRow()
    {
      return new WeekdayHeaderRowViewModel(IsWeekPlanEmpty);
    }

    /// <summary>
    /// Builds one day's row, with that day's plans grouped into morning, midday and evening slots
    /// before the row is constructed.
    /// </summary>
    protected override BaseRowViewModel CreateRow(DayOfWeek currentDay, IEnumerable<RinsePlan> weekDayEntries)
    {
      return new WeekdayRowViewModel(IsWeekPlanEmpty, currentDay, CreateWeekdayEntries(weekDayEntries));
    }

    /// <summary>
    /// Returns a map with at most one key per time of day and no key for a time that has no plans;
    /// a null input gives an empty map. Each slot holds up to two plans in the order the input
    /// yields them, and any later plans for that time are dropped. Example: Morning 6:00, Morning
    /// 8:00, Morning 10:00 and Evening 20:00 give Morning with 6:00 and 8:00, Evening with 20:00
    /// and no second plan, and no Midday key.
    /// </summary>
    IDictionary<TimeOfDayType, WeekplanTimeOfDayEntry> CreateWeekdayEntries(IEnumerable<RinsePlan> weekdayEntries)
    {
      var weekdays = new Dictionary<TimeOfDayType, WeekplanTimeOfDayEntry>();

      var morningEntries = weekdayEntries?.Where(i => i.TimeOfDay == TimeOfDayType.Morning);
      if (morningEntries?.Any() == true)
      {
        RinsePlan firstMorningEntry = morningEntries.ElementAtOrDefault(0);
        // ElementAtOrDefault(1) yields null when the slot has only one plan, so the second plan
        // and its program name may be null.
        RinsePlan secondMorningEntry = morningEntries.ElementAtOrDefault(1);
        
        if (firstMorningEntry != null)
        {
          weekdays.Add(firstMorningEntry.TimeOfDay,
              new WeekplanTimeOfDayEntry(firstMorningEntry,
                  AutostartCalendarFormatHelper.GetProgramNameFor(firstMorningEntry, ProgramNames),
                  secondMorningEntry,
                  AutostartCalendarFormatHelper.GetProgramNameFor(secondMorningEntry, ProgramNames),
                  ShowShortWeekRowTime));
        }
      }

      var noonEntries = weekdayEntries?.Where(i => i.TimeOfDay == TimeOfDayType.Midday);
      if (noonEntries?.Any() == true)
      {
        RinsePlan firstNoonEntry = noonEntries.ElementAtOrDefault(0);
        RinsePlan secondNoonEntry = noonEntries.ElementAtOrDefault(1);

        if (firstNoonEntry != null)
        {
          weekdays.Add(firstNoonEntry.TimeOfDay,
              new WeekplanTimeOfDayEntry(firstNoonEntry,
                  AutostartCalendarFormatHelper.GetProgramNameFor(firstNoonEntry, ProgramNames),
                  secondNoonEntry,
                  AutostartCalendarFormatHelper.GetProgramNameFor(secondNoonEntry, ProgramNames),
                  ShowShortWeekRowTime));
        }
      }

      var eveningEntries = weekdayEntries?.Where(i => i.TimeOfDay == TimeOfDayType.Evening);
      if (eveningEntries?.Any() == true)
      {
        RinsePlan firstEveningEntry = eveningEntries.ElementAtOrDefault(0);
        RinsePlan secondEveningEntry = eveningEntries.ElementAtOrDefault(1);

        if (firstEveningEntry != null)
        {
          weekdays.Add(firstEveningEntry.TimeOfDay,
              new WeekplanTimeOfDayEntry(firstEveningEntry,
                  AutostartCalendarFormatHelper.GetProgramNameFor(firstEveningEntry, ProgramNames),
                  secondEveningEntry,
                  AutostartCalendarFormatHelper.GetProgramNameFor(secondEveningEntry, ProgramNames),
                  ShowShortWeekRowTime));
        }
      }

      return weekdays;
    }
  }
}
