/*
 * Selectable day entry for lists; the nullable DayOfWeek allows an entry with no day.
 */
namespace Torrito.Core.Model.Model
{
	public class DayOfWeekModel
	{
		public System.DayOfWeek? DayOfWeek{ get; set; }
		public string DayOfWeekNameLocalized{ get; set; }
		public bool IsSelected{ get; set; }
	}
}
