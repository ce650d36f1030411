/*
 * Demo hood view model: each overridden command that would change the device shows the demo-mode
 * toast and returns an already completed task instead of calling the base implementation. Members
 * not overridden keep the base behaviour.
 */
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
	public sealed class T18HoodDemoViewModel : T18HoodViewModel
	{
		public T18HoodDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
			: base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
		{}

		/// <summary>
		/// The requested step is ignored; Task.FromResult(0) hands callers a finished task, so
		/// awaiting code continues at once.
		/// </summary>
		public override Task WriteVentilationStep(int ventilationStep) 
		{ 
			ShowDemoModeToast();
			return Task.FromResult(0);
	    }
		public override Task StopProgrammAsync() 
		{ 
			ShowDemoModeToast();
			return Task.FromResult(0);
	    }
		/// <summary>
		/// Dimming values for either light are discarded like every other argument here.
		/// </summary>
		public override Task WriteDimmingLight1(double dimmingLight1) 
		{ 
			ShowDemoModeToast();
			return Task.FromResult(0);
	    }
		public override Task WriteDimmingLight2(double dimmingLight2) 
		{ 
			ShowDemoModeToast();
			return Task.FromResult(0);
	    }
		/// <summary>
		/// Switching the light on or off is blocked in the same way as the dimming writes.
		/// </summary>
		public override Task TurnLightOn()
		{
			ShowDemoModeToast();
			return Task.FromResult(0);
	    }
		public override Task TurnLightOff()
		{
			ShowDemoModeToast();
			return Task.FromResult(0);
	    }
		public override Task WriteFollowUpTimeAsync(int followUpTime)
		{
			ShowDemoModeToast();
			return Task.FromResult(0);
		}
		/// <summary>
		/// Up, down and stop of the height adjustment all show the toast only.
		/// </summary>
		public override Task HeightAdjustmentUp()
		{
			ShowDemoModeToast();
			return Task.FromResult(0);
		}
		public override Task HeightAdjustmentDown()
		{
			ShowDemoModeToast();
			return Task.FromResult(0);
		}
		public override Task HeightAdjustmentStop()
		{
			ShowDemoModeToast();
			return Task.FromResult(0);
		}


    }
}
