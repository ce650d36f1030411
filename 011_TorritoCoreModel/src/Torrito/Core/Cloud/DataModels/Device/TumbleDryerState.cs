/*
 * Holds only the dryer's drying step, as a plain int.
 */
namespace Torrito.Core.Cloud.DataModels.Device
{
	public class TumbleDryerState
	{
		public int DryingStep { get; set; }
	}
}
