/*
 * Demo tumble dryer view model: starting, stopping and each program, time, extra or duration
 * selection only show the demo-mode toast, so none of these choices reach the base implementation.
 */
using System;
using Torrito.Appliances.ViewModels.Extras;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public sealed class T2TumbleDryerDemoViewModel : T2TumbleDryerViewModel
    {
        public T2TumbleDryerDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        { }

        public override void StartProgramm()
        {
            ShowDemoModeToast();
        }
        public override void StopProgramm()
        {
            ShowDemoModeToast();
        }

        /// <summary>
        /// Returns false for any id, in place of the result the base method would have given.
        /// </summary>
        public override bool SelectProgramm(long selected)
        {
            ShowDemoModeToast();
            return false;
        }

        /// <summary>
        /// Start and end time choices are dropped; no stored time is changed here.
        /// </summary>
        public override void SelectStartTime(TimeSpan startTime)
        {
            ShowDemoModeToast();
        }

        public override void SelectEndTime(TimeSpan endTime)
        {
            ShowDemoModeToast();
        }

        /// <summary>
        /// Both SelectExtra overloads, for a moisture level and for an extra type, are blocked the
        /// same way.
        /// </summary>
        public override void SelectExtra(ResidualMoistureLevel moistureLevel) {
            ShowDemoModeToast();
        }

        public override void SelectExtra(T2TumbleDryerExtraType selectedType) {
            ShowDemoModeToast();
        }

        public override void SetDuration(int selectedDuration)
        {
            ShowDemoModeToast();
        }
    }
}
