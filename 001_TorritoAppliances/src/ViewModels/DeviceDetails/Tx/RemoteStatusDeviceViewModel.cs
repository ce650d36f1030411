/*
 * Abstract base for remote-status detail screens that read from the app-spec DeviceDetails and the
 * cloud Device state. It derives the selected program name, start and end times and the remaining
 * duration text. Program, start and stop are written with Connection.WriteAppSpecRequestAsync, and
 * start and stop are both queued as WriteToDevice work items. Each device update also queues a
 * consumables refresh that subclasses must implement.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.DomainMapping;
using Torrito.Core.Logging;
using Torrito.Core.Model.Localization;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Model.Services;
using Torrito.Logging;
using Torrito.Telemetry;
using System;
using System.Threading.Tasks;
using Torrito.Core.ObjectModel;
using Torrito.Core.Model.Preview.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using System.Collections.Generic;
namespace Torrito.Appliances.ViewModels.DeviceDetails.Tx
{
    public abstract class RemoteStatusDeviceViewModel : DeviceDetailsViewModel
    {
        public const string StartProgrammPropertyChanged = "StartProgramm";
        public const string StopProgrammPropertyChanged = "StopProgramm";
        public const string CancelDelayedStartPropertyChanged = "CancelDelayedStart";
        protected RemoteStatusDeviceViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false)
        {
        }

        private BaseProgrammSelection<long> _programmSelection;

        public BaseProgrammSelection<long> ProgrammSelection
        {
            get
            {
                return this._programmSelection;
            }
            set
            {
                this.SetProperty(ref this._programmSelection, value, "ProgrammSelection");
            }
        }

        /// <summary>
        /// True only when a device exists and its state reports a program id above 0.
        /// </summary>
        public virtual bool ProgramIsSelected
        {
            get
            {
                return this.Device != null && this.Device.DeviceState?.ProgramId > 0;
            }
        }

        /// <summary>
        /// Follows the same rules as the RemoteStatusModel-based variant, but reads DeviceDetails:
        /// with a visible start time it returns the user delay or device start value added to now.
        /// Otherwise it returns the bare remaining time, and as a last resort the current time.
        /// </summary>
        public virtual TimeSpan StartTime
        {
            get
            {
                if (this.DeviceDetails?.StartTime?.IsVisible == true)
                {
                    if (this.ProgrammSelection?.StartTime?.HasUserValue == true)
                        return this.ProgrammSelection.StartTime.UserValue.Add(DateTime.Now.TimeOfDay);
                    else
                        return this.DeviceDetails.StartTime.Value.Add(DateTime.Now.TimeOfDay);
                }
                else if (this.DeviceDetails?.RemainingTime?.IsVisible == true)
                {
                    return this.DeviceDetails.RemainingTime.Value;
                }

                return DateTime.Now.TimeOfDay;
            }
        }

        /// <summary>
        /// Start plus duration when the duration is visible (16:00 + 1:30 = 17:30), otherwise now
        /// plus the remaining time, otherwise now.
        /// </summary>
        public TimeSpan EndTime
        {
            get
            {
                if (this.DeviceDetails?.Duration?.IsVisible == true)
                {
                    return this.StartTime.Add(this.DeviceDetails.Duration.Value);
                }
                else if (this.DeviceDetails?.RemainingTime?.IsVisible == true)
                {
                    return this.DeviceDetails.RemainingTime.Value.Add(DateTime.Now.TimeOfDay);
                }

                return DateTime.Now.TimeOfDay;
            }
        }

        /// <summary>
        /// Empty unless the device state carries a remaining time.
        /// </summary>
        public string DurationLocalized
        {
            get
            {
                if (this.Device?.DeviceState?.RemainingTime == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.Device.DeviceState.RemainingTime.ToString(TimeFormat);
                }
            }
        }

        /// <summary>
        /// Checks the DeviceDetails program id above 0 first (its own localization key if set, else
        /// the id translation). Then it uses a mocked device's state id, even when that id is 0,
        /// and then the cloud state id above 0. Exceptions from the translation are not caught
        /// here.
        /// </summary>
        public virtual string SelectedProgramm
        {
            get
            {
                if (this.DeviceDetails?.ProgramId != null && this.DeviceDetails.ProgramId.Value > 0)
                {
                    int posProgramm = (int)this.DeviceDetails.ProgramId.Value;
                    if (string.IsNullOrEmpty(this.DeviceDetails.ProgramId.LocalizationKey))
                    {
                        return this.GetProgramIdTranslation(posProgramm);
                    }
                    else
                    {
                        return this.DeviceDetails.ProgramId.LocalizationKey.Localize();
                    }
                }
                else if (this.Device != null && this.Device is MockedDevice)
                {
                    return this.GetProgramIdTranslation(this.Device.DeviceState.ProgramId);
                }
                else if (this.Device?.DeviceState?.ProgramId > 0)
                {
                    return this.GetProgramIdTranslation(this.Device.DeviceState.ProgramId);
                }

                return "APP__BITTE_WAEHLEN".Localize();
            }
        }

        public string StartLabel { get { return "APP__PROGRAMM_STARTEN".Localize(); } }

        public string StopLabel { get { return "APP__HOTBUTTON_STOP".Localize(); } }

        /// <summary>
        /// After the base update, a consumables refresh is queued. The loading indicator is
        /// requested when details are not yet loaded or when the caller forces it.
        /// </summary>
        public override void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
        {
            if (this.Device == null || this.OnlyShowGeneralInfo)
            {
                return;
            }

            base.DeviceDidUpdate(forceShowLoadingIndicator);

            bool showLoadingIndicator = this.DeviceDetails == null || forceShowLoadingIndicator;

            this.Enqueue(WorkItem.UpdateConsumables, this.UpdateConsumablesAsync, showLoadingIndicator);
        }

        [Deprecation("Is going to become deprecated with deprecation of ProgramSelection object")]
        protected async Task SetProgrammAsync()
        {
            await this.Connection.SetProgrammAsync<BaseProgrammSelection<long>>(this.ProgrammSelection);
        }
        /// <summary>
        /// Writes the id against the DeviceDetails ProgramId property, so details must already be
        /// loaded. It does not wait for the device to report the new program.
        /// </summary>
        protected async Task SetProgramAsync(long programId)
        {
            await this.Connection.WriteAppSpecRequestAsync(this.DeviceDetails.ProgramId,
            new Dictionary<ParameterName, object>
            {
                { ParameterName.ProgId, programId },
            });
        }

        public virtual void StartProgramm()
        {
            this.Enqueue(WorkItem.WriteToDevice, this.WriteStartActionAsync, true);
        }

        /// <summary>
        /// Sends the start action's RestActions with the flag false; requires loaded DeviceDetails.
        /// </summary>
        private async Task WriteStartActionAsync()
        {
            await this.Connection.WriteAppSpecRequestAsync(this.DeviceDetails.StartAction.RestActions, false);
        }

        public virtual void StopProgramm()
        {
            this.Enqueue(WorkItem.WriteToDevice, this.WriteStopActionAsync, true);
        }

        /// <summary>
        /// Mirrors the start write with the stop action's RestActions.
        /// </summary>
        private async Task WriteStopActionAsync()
        {
            await this.Connection.WriteAppSpecRequestAsync(this.DeviceDetails.StopAction.RestActions, false);
        }

        /// <summary>
        /// Implemented by each device type and run through the work queue after every device update
        /// that gets past the guard.
        /// </summary>
        protected abstract Task UpdateConsumablesAsync();
    }
}
