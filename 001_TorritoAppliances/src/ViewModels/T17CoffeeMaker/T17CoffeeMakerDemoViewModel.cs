/*
 * Coffee maker view model for demo mode whose light switch and program stop only call
 * ShowDemoModeToast, without running the base versions.
 */
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Telemetry;
using Torrito.Logging;

namespace Torrito.Appliances.ViewModels.T17CoffeeMaker
{
	public sealed class T17CoffeeMakerDemoViewModel : T17CoffeeMakerViewModel
	{
		public T17CoffeeMakerDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
		{
		}

	    /// <summary>
	    /// The enabled flag is ignored, so switching on and off behave alike.
	    /// </summary>
	    public override void SwitchLight(bool enabled)
	    {
	        ShowDemoModeToast();
	    }

        public override void StopProgramm()
        {
            ShowDemoModeToast();
        }
	}
}
