/*
 * Demo electrical oven view model: stopping a program only shows the demo-mode toast and returns
 * an already completed task, without calling the base implementation.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
	public sealed class T12ElectricalOvenDemoViewModel : T12ElectricalOvenViewModel
	{
		public T12ElectricalOvenDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
		{}
		public override System.Threading.Tasks.Task StopProgrammAsync()
		{
			ShowDemoModeToast();
			return System.Threading.Tasks.Task.FromResult(0);
		}
	}
}
