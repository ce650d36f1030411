/*
 * Scheduled rinse program settings: program, start, duration, weekdays, time of day and extras.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Model.Model.Autostart;

namespace Torrito.Core.Model.Model
{
	public class RinsePlan
	{
		public RinsePlan ()
		{

		}
		/// <summary>
		/// TimeOfDay defaults to Empty and StartDelay to 0. The Days list is stored by reference,
		/// not copied, and the remaining properties stay default until set.
		/// </summary>
		public RinsePlan (int programmId, DateTimeOffset start, TimeSpan duration, List<DayOfWeek> days, TimeOfDayType timeOfDay = TimeOfDayType.Empty, int startDelay = 0)
		{
			ProgramId = programmId;
			Start = start;
			Duration = duration;
			Days = days;
			TimeOfDay = timeOfDay;
			StartDelay = startDelay;
		}
		public List<DayOfWeek> Days { get; set; }
		public DateTimeOffset Start { get; set; }
		public TimeSpan Duration { get; set; }
		public int ProgramId { get; set; }
		public string ProgramSelectDOP2 { get; set; }
		public int StartDelay { get; set; }
		public int StartUserRequest { get; set; }
		public bool Activated { get; set; }
		public RinseplanExtras Extras { get; set; }
		public TimeOfDayType TimeOfDay { get; set; }
	}
}
