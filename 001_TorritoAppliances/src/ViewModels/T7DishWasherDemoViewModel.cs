using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.ProgrammSelection;
using System;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// A demo version of the dishwasher view model. Program, timing, extra, tab-count and door
    /// actions show the demo-mode toast. Consumable refresh and start-option changes do nothing and
    /// show no toast.
    /// </summary>
    public sealed class T7DishWasherDemoViewModel : T7DishWasherViewModel
    {        
        public T7DishWasherDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, Telemetry.ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
            this.IsEditable = false;
        }
             

        protected override Task UpdateConsumablesAsync()
        {
            // An already completed task, so awaiting callers continue at once and the base
            // consumable update never runs.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Start-option changes are dropped without the toast, unlike the other actions here.
        /// </summary>
        public override void SetStartOption(DishWasherStartOptions startOption)
        {
            
        }


        public override void StartProgramm()
        {
            this.ShowDemoModeToast();
        }
        public override void StopProgramm()
        {
            this.ShowDemoModeToast();
        }

        public override bool SelectProgramm(long selected)
        {
            this.ShowDemoModeToast();
            // False reports that no program was selected.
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

        public override void SelectExtra(T7DishWasherExtrasType selectedType)
        {
            this.ShowDemoModeToast();
        }


        public override Task<bool> SelectTabCount(int newTabCount)
        {
            this.ShowDemoModeToast();
            // Completes at once with false, telling an awaiting caller that the tab count was not
            // changed.
            return Task.FromResult(false);
        }

        public override Task OpenDoorAsync()
        {
            this.ShowDemoModeToast();
            // Task.FromResult(0) acts here as an already completed Task, so the door request ends
            // right after the toast.
            return Task.FromResult(0);
        }
    }
}
