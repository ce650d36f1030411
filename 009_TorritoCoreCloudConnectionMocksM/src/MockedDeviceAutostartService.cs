/*
 * Supplies the same four fixed autostart rinse plans for any fabrication number. Saves are
 * accepted without storing anything, so edits never show up in the next load.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.Model;
using Torrito.Core.Model.Model.Autostart;

namespace Torrito.Core.CloudConnection.Mocks.Mocks
{
	public class MockedDeviceAutostartService : IDeviceAutostartService
	{
		public Task<List<RinsePlan>> GetAutostartRinsePlansAsync(string fabricationNumber)
		{
			var plans = new List<RinsePlan>();
			// A time-only string parses to today's date at that time with the local offset, so the
			// start date changes from day to day.
			plans.Add(new RinsePlan(programmId: 100, start: DateTimeOffset.Parse("22:00"), duration: TimeSpan.FromMinutes(90),
				days: new List<DayOfWeek>() { DayOfWeek.Monday, DayOfWeek.Saturday }, timeOfDay: TimeOfDayType.Evening, startDelay: 0));
			plans.Add(new RinsePlan(programmId: 101, start: DateTimeOffset.Parse("15:00"), duration: TimeSpan.FromMinutes(156),
				days: new List<DayOfWeek>() { DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Saturday },
				timeOfDay: TimeOfDayType.Midday, startDelay: 0));
			// Program 242 appears twice on Saturday, at 13:15 and at 20:45, so two plans share the
			// same program id.
			plans.Add(new RinsePlan(programmId: 242, start: DateTimeOffset.Parse("13:15"), duration: TimeSpan.FromMinutes(236),
				days: new List<DayOfWeek>() { DayOfWeek.Saturday }, timeOfDay: TimeOfDayType.Midday, startDelay: 0));
			plans.Add(new RinsePlan(programmId: 242, start: DateTimeOffset.Parse("20:45"), duration: TimeSpan.FromMinutes(106),
				days: new List<DayOfWeek>() { DayOfWeek.Saturday }, timeOfDay: TimeOfDayType.Evening, startDelay: 0));
			return Task.FromResult(plans);
		}

		public Task SaveAutostartRinsePlansAsync(string fabricationNumber, List<RinsePlan> editedRinsePlans)
		{
			// Returns an already completed task; editedRinsePlans is discarded.
			return Task.FromResult(0);
		}

	}
}
