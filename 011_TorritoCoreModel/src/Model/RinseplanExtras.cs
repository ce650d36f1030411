/*
 * Four on or off extras for a rinse plan, all false by default.
 */
namespace Torrito.Core.Model.Model
{
	
	public class RinseplanExtras
	{
		public bool Express { get; set; }
		public bool HotZone { get; set; }
		public bool Clean { get; set; }
		public bool Dry { get; set; }
	}
}
