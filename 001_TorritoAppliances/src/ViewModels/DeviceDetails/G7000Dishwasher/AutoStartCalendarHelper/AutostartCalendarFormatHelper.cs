/*
 * Turns a rinse plan into display text: a short start-plus-duration label, a start-to-end range
 * with duration, and a localized program name looked up by the plan's program id.
 */
using System.Collections.Generic;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Model.Model;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using System.Linq;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarHelper
{
	public static class AutostartCalendarFormatHelper
	{
		/// <summary>
		/// Gets the short duration text.
		/// </summary>
		/// <returns>Text like '10:00 (2h30)'.</returns>
		/// <param name="rinsePlan">Rinse plan.</param>
		public static string GetShortDurationTextFor(RinsePlan rinsePlan)
		{
			// "t" is the current culture's short time pattern, so the 10:00 in the example can
			// differ by locale.
			return string.Concat(rinsePlan.Start.ToString("t"), " (", rinsePlan.Duration.ToStringWithDaysInHours(), ")");
		}

		/// <summary>
		/// Gets the long duration text.
		/// </summary>
		/// <returns>Text like '09:30 - 12:00 (2h30)'.</returns>
		/// <param name="rinsePlan">Rinse plan.</param>
		public static string GetLongDurationTextFor(RinsePlan rinsePlan)
		{
			// The end time is Start plus Duration: 09:30 plus 2h30 gives 12:00.
			return string.Concat(rinsePlan.Start.ToString("t"), " - ", rinsePlan.Start.Add(rinsePlan.Duration).ToString("t"), " (", rinsePlan.Duration.ToStringWithDaysInHours(), ")");
		}

		public static string GetProgramNameFor(RinsePlan rinsePlan, IDictionary<long, string> programNames)
		{
			// The `!= true` test covers both a null dictionary and a missing id, so either
			// produces the fallback key, e.g. id 7 gives "APP_MISSING_LOCALIZATIONKEY_7" before
			// localizing.
			if (rinsePlan == null)
				return null;
			else if (programNames?.ContainsKey(rinsePlan.ProgramId) != true)
				return string.Format("APP_MISSING_LOCALIZATIONKEY_{0}", rinsePlan.ProgramId).Localize();
			
			return programNames[rinsePlan.ProgramId].Localize();
		}
    }
}
