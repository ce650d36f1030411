using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.Model;
using Torrito.Core.Model.Model.Autostart;

namespace Torrito.Core.CloudConnection.Mocks.Mocks
{
	/// <summary>
	/// Returns fixed rinse plans for any fabrication number and discards saved edits.
	/// </summary>
	public class MockedDeviceAutostartService : IDeviceAutostartService
	{
		public Task<List<RinsePlan>> GetAutostartRinsePlansAsync(string fabricationNumber)
		{
			var plans = new List<RinsePlan>();
			// DateTimeOffset.Parse with only a time takes today's date and the local offset, so
			// the start dates differ between runs.
			plans.Add(new RinsePlan(pId: 100, pStartTime: DateTimeOffset.Parse("22:00"), pDuration: TimeSpan.FromMinutes(90),
				pDaysOfWeek: new List<DayOfWeek>() { DayOfWeek.Monday, DayOfWeek.Saturday }, pTimeOfDayType: TimeOfDayType.Night, pMinutesToPeakTimeOffset: 0));
			plans.Add(new RinsePlan(pId: 101, pStartTime: DateTimeOffset.Parse("15:00"), pDuration: TimeSpan.FromMinutes(156),
				pDaysOfWeek: new List<DayOfWeek>() { DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Saturday },
				pTimeOfDayType: TimeOfDayType.Daytime, pMinutesToPeakTimeOffset: 0));
			// The last two plans share id 242 and both run on Saturday; code that keys plans by id
			// sees one of them collide.
			plans.Add(new RinsePlan(pId: 242, pStartTime: DateTimeOffset.Parse("13:15"), pDuration: TimeSpan.FromMinutes(236),
				pDaysOfWeek: new List<DayOfWeek>() { DayOfWeek.Saturday }, pTimeOfDayType: TimeOfDayType.Daytime, pMinutesToPeakTimeOffset: 0));
			plans.Add(new RinsePlan(pId: 242, pStartTime: DateTimeOffset.Parse("20:45"), pDuration: TimeSpan.FromMinutes(106),
				pDaysOfWeek: new List<DayOfWeek>() { DayOfWeek.Saturday }, pTimeOfDayType: TimeOfDayType.Night, pMinutesToPeakTimeOffset: 0));
			return Task.FromResult(plans);
		}

		public Task SaveAutostartRinsePlansAsync(string fabricationNumber, List<RinsePlan> editedRinsePlans)
		{
			// Saving does nothing, so the next read returns the original four plans.
			return Task.FromResult(0);
		}

	}
}
