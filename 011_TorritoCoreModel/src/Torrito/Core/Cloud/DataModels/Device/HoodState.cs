/*
 * Hood values held as plain ints: ventilation step and light.
 */
namespace Torrito.Core.Cloud.DataModels.Device
{
	public class HoodState
	{
		public int VentilationStep { get; set; }
		public int Light { get; set; }
	}
}
