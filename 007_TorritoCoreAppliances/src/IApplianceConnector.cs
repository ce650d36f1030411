/*
 * Contract for a connector that exposes its cloud Device, starts it and lists program ids.
 */
using Torrito.Core.Cloud.DataModels.Device;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torrito.Core.Appliances
{
	public interface IApplianceConnector
	{
		Device Device { get; }

		Task StartDevice();

		Task<List<long>> GetPossibleProgramIds();
	}
}
