/*
 * A read-only demo version of the washing machine view model. Each control action it overrides
 * shows the demo-mode toast instead of running the base behaviour. No override calls the base, so
 * program, option, temperature, spin and timing selections never change anything.
 */
using System;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;
using Torrito.Core.Serialization;

namespace Torrito.Appliances.ViewModels
{
    public sealed class T1WashingMachineDemoViewModel : T1WashingMachineViewModel
    {
        public T1WashingMachineDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, Telemetry.ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false)
        {
            // The view is marked not editable, but the overrides below still handle any action the
            // UI invokes anyway.
            this.IsEditable = false;
        }

        /// <summary>
        /// Starting, stopping and aborting a delayed start all end at the toast, and nothing else
        /// happens.
        /// </summary>
        public override void StartProgramm()
        {
            this.ShowDemoModeToast();
        }

        public override void StopProgramm()
        {
            this.ShowDemoModeToast();
        }

        public override void DelayedStartAbort()
        {
            this.ShowDemoModeToast();
        }

        /// <summary>
        /// The argument is ignored; the same toast appears whatever option is passed.
        /// </summary>
        public override void SelectExtraOption(ExtraOption option)
        {
            this.ShowDemoModeToast();
        }

        public override void SelectStain(StainExtras value)
        {
            this.ShowDemoModeToast();
        }

        public override void SelectSoilingDegree(short soilingdegree)
        {
            this.ShowDemoModeToast();
        }

        /// <summary>
        /// Both the detergent type and the slot are ignored.
        /// </summary>
        public override void SelectDetergentType(int detergentType, int slot)
        {
            this.ShowDemoModeToast();
        }

        public override void SelectCapDoseType(short captype)
        {
            this.ShowDemoModeToast();
        }

        /// <summary>
        /// The selected row index is not checked or used, so out-of-range values do no harm here.
        /// </summary>
        public override void SelectTemperature(int selectedRow)
        {
            this.ShowDemoModeToast();
        }

        public override void SelectSpinningSpeed(int selectedRow)
        {
            this.ShowDemoModeToast();
        }

        /// <summary>
        /// Returning false after the toast tells callers the program selection did not take effect.
        /// </summary>
        public override bool SelectProgramm(long selected)
        {
            this.ShowDemoModeToast();
            return false;
        }

        public override void SelectStartTime(TimeSpan startTime)
        {
            this.ShowDemoModeToast();
        }

        public override void SelectEndTime(TimeSpan endTime)
        {
            this.ShowDemoModeToast();
        }
    }
}
