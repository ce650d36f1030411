/*
 * Hob values kept as int arrays: elapsed minutes, remaining heat, remaining minutes, step and
 * timer seconds.
 */
namespace Torrito.Core.Cloud.DataModels.Device
{
	public class HobState
	{
		public int[] PlateElapsedMinutes { get; set; }
		public int[] PlateRemainingHeat { get; set; }
		public int[] PlateRemainingMinutes { get; set; }
		public int[] PlateStep { get; set; }
		public int[] PlateTimerSeconds { get; set; }
	}
}
