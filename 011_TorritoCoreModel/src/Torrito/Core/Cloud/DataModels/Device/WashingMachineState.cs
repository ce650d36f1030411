/*
 * Holds only the washing machine's spinning speed, as a plain int.
 */
namespace Torrito.Core.Cloud.DataModels.Device
{
	public class WashingMachineState
	{
		public int SpinningSpeed { get; set; }
	}
}
