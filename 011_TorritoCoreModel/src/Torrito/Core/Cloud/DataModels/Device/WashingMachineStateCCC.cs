/*
 * Holds the washing machine's detergent levels as an int array.
 */
namespace Torrito.Core.Cloud.DataModels.Device
{
	public class WashingMachineStateCCC
	{
		public int[] DetergentLevel { get; set; }
	}
}
