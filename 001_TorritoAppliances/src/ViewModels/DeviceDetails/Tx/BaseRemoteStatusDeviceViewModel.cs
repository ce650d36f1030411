/*
 * Shared state and actions for appliance detail screens driven by a RemoteStatusModel. Program
 * name, start and end times are read from that model, with the cloud Device state as a fallback.
 * The public ProgramId field follows the model through property-change notifications. Choosing a
 * program sends a write request and, if the id changed, forces a device update and then polls
 * until the model reports a different id. Start goes through the work queue, while stop is sent
 * directly.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Properties;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Helper;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Common.ShareProtocolDryingcabinet;
using Torrito.Core.Common.ShareProtocolWashingmachine;
using Torrito.Core.DomainMapping;
using Torrito.Core.Logging;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.Localization;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Logging;
using Torrito.Telemetry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Torrito.Core.ObjectModel;
namespace Torrito.Appliances.ViewModels.DeviceDetails.Tx
{
    public abstract class BaseRemoteStatusDeviceViewModel : BaseDeviceDetailsViewModel
    {
        private const float ProgramUpdateTimeoutInSeconds = 10;
        public const string StartProgrammPropertyChanged = "StartProgramm";
        public const string StopProgrammPropertyChanged = "StopProgramm";
        public const string CancelDelayedStartPropertyChanged = "CancelDelayedStart";
        /// <summary>
        /// Mirrors RemoteStatusModel.ProgramId.Value, kept current by _appliance_PropertyChanged,
        /// and becomes 0 when the model's value is null.
        /// </summary>
        public long ProgramId;

        protected BaseRemoteStatusDeviceViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, false)
        {
        }

        private BaseProgrammSelection<long> _programmSelection;

        /// <summary>
        /// Holds the appliance model cast with "as", so it is null when the appliance model is of
        /// another type. This is why every reader below uses null-conditional access.
        /// </summary>
        internal RemoteStatusModel RemoteStatusModel
        {
            get
            {
                return ApplianceModel as RemoteStatusModel;
            }
        }
        public BaseProgrammSelection<long> ProgrammSelection
        {
            get
            {
                return _programmSelection;
            }
            set
            {
                SetProperty(ref _programmSelection, value, "ProgrammSelection");
            }
        }

        /// <summary>
        /// Returns a clock time when a start time is visible: the user-chosen delay if one is set,
        /// otherwise the device's start value, added to the current time of day. For example, 14:00
        /// now plus a 2:00 delay gives 16:00. TimeSpan.Add does not wrap, so 23:00 plus 2:00 gives
        /// one day and 1:00. When only the remaining time is visible, it is returned as-is, not
        /// offset by now.
        /// </summary>
        public virtual TimeSpan StartTime
        {
            get
            {
                if (RemoteStatusModel?.StartTime?.IsVisible == true)
                {
                    if (ProgrammSelection?.StartTime?.HasUserValue == true)
                    {
                        return ProgrammSelection.StartTime.UserValue.Add(DateTime.Now.TimeOfDay);
                    }
                    else
                    {
                        return RemoteStatusModel.StartTime.Value.Add(DateTime.Now.TimeOfDay);
                    }
                }
                else if (RemoteStatusModel?.RemainingTime?.IsVisible == true)
                {
                    return RemoteStatusModel.RemainingTime.Value;
                }

                return DateTime.Now.TimeOfDay;
            }
        }

        /// <summary>
        /// With a visible duration, adds it to StartTime: a 16:00 start plus 1:30 gives 17:30.
        /// Otherwise it falls back to now plus the remaining time, and then to now.
        /// </summary>
        public TimeSpan EndTime
        {
            get
            {
                if (RemoteStatusModel?.Duration?.IsVisible == true)
                {
                    return StartTime.Add(RemoteStatusModel.Duration.Value);
                }
                else if (RemoteStatusModel?.RemainingTime?.IsVisible == true)
                {
                    return RemoteStatusModel.RemainingTime.Value.Add(DateTime.Now.TimeOfDay);
                }

                return DateTime.Now.TimeOfDay;
            }
        }

        /// <summary>
        /// Empty when there is no device, state or remaining time; otherwise the remaining time is
        /// formatted with the shared TimeFormat.
        /// </summary>
        public string DurationLocalized
        {
            get
            {
                if (Device?.DeviceState?.RemainingTime == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Device.DeviceState.RemainingTime.ToString(TimeFormat);
                }
            }
        }

        /// <summary>
        /// Resolves the program name in a fixed order. First comes the model's program id when it
        /// is above 0, using the model's own localization key if it has one and otherwise the id
        /// translation. Next is a mocked device's state id, used even when it is 0. Last is the
        /// cloud state id when it is above 0. An ArgumentException from any lookup is logged and
        /// sent to telemetry, and then the APP__BITTE_WAEHLEN text is returned like any unresolved
        /// case.
        /// </summary>
        public virtual string SelectedProgramm
        {
            get
            {
                try
                {
                    if (RemoteStatusModel?.ProgramId != null && RemoteStatusModel.ProgramId.Value > 0)
                    {
                        int posProgramm = (int)RemoteStatusModel.ProgramId.Value;
                        if (string.IsNullOrEmpty(RemoteStatusModel.ProgramId.LocalizationKey))
                        {
                            return GetProgramIdTranslation(posProgramm);
                        }
                        else
                        {
                            return RemoteStatusModel.ProgramId.LocalizationKey.Localize();
                        }
                    }
                    else if (Device != null && Device is MockedDevice)
                    {
                        return GetProgramIdTranslation(Device.DeviceState.ProgramId);
                    }
                    else if (Device?.DeviceState?.ProgramId > 0)
                    {
                        return GetProgramIdTranslation(Device.DeviceState.ProgramId);
                    }
                }
                catch (ArgumentException e)
                {
                    LogService.Instance.Error(GetType().Name, e.Message);
                    TelemetryService.SendEvent(e.Message);
                }
                return "APP__BITTE_WAEHLEN".Localize();
            }
        }

        public string StartLabel { get { return "APP__PROGRAMM_STARTEN".Localize(); } }

        public string StopLabel { get { return "APP__HOTBUTTON_STOP".Localize(); } }

        /// <summary>
        /// ProgramId is refreshed before the base handler runs, so the field already holds the new
        /// value during base processing of the same notification.
        /// </summary>
        protected override void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(RemoteStatusModel.ProgramId):
                    ProgramId = RemoteStatusModel.ProgramId?.Value ?? 0;
                    break;
            }
            base._appliance_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Skips the base update entirely when there is no device or when only general info is
        /// shown.
        /// </summary>
        public override void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
        {
            if (Device == null || OnlyShowGeneralInfo)
            {
                return;
            }
            base.DeviceDidUpdate(forceShowLoadingIndicator);
        }

        /// <summary>
        /// Writes the whole ProgrammSelection object through the connection instead of a single
        /// program id.
        /// </summary>
        [Deprecation("Is going to become deprecated with deprecation of ProgramSelection object")]
        protected async Task SetProgrammAsync()
        {
            await Connection.SetProgrammAsync<BaseProgrammSelection<long>>(ProgrammSelection);
        }

        /// <summary>
        /// The old id is captured before the write so the wait below can detect the change. When
        /// the same id is written again, no wait happens. For example, going from 3 to 7 waits
        /// until the model no longer reports 3.
        /// </summary>
        protected async Task SetProgramAsync(long programId)
        {
            var oldProgramId = RemoteStatusModel?.ProgramId?.Value;
            await SendWriteRequest(AppliancePropertyType.ProgramId, new Dictionary<ParameterName, object>
            {
                { ParameterName.ProgId, programId },
            });

            if (oldProgramId != programId)
            {
                await ForceDeviceUpdateUntilProgrammeIsSetAsync(oldProgramId);
            }
        }

        /// <summary>
        /// Forces one device update, then checks every 100 ms for up to 15 seconds whether the
        /// model's id differs from the old one. With a null old id, the wait ends as soon as the
        /// model reports any id.
        /// </summary>
        protected async Task ForceDeviceUpdateUntilProgrammeIsSetAsync(long? oldProgramId)
        {
            await ForceDeviceUpdateAsync();

            var timeoutInSeconds = 15;
            var pollingIntervalInMilliseconds = 100;
            await WaitHelper.WaitUntilEvaluatesAsync(() => RemoteStatusModel?.ProgramId?.Value != oldProgramId, timeoutInSeconds, pollingIntervalInMilliseconds);
        }

        /// <summary>
        /// Queues the start write as a WriteToDevice work item instead of sending it immediately.
        /// </summary>
        public virtual void StartProgramm()
        {
            Enqueue(WorkItem.WriteToDevice, WriteStartActionAsync, true);
        }

        private async Task WriteStartActionAsync()
        {
            // The start action comes from the current model and is sent with a ProcessAction
            // parameter whose value is null.
            ApplianceAction startAction = RemoteStatusModel.StartAction;
            await this.SendWriteRequest(startAction, new Dictionary<ParameterName, object>()
            {
                { ParameterName.ProcessAction, null }
            });
        }

        /// <summary>
        /// Unlike start, stop is not queued. Being async void, the call cannot be awaited by
        /// callers, so they cannot observe when it finishes or whether it failed.
        /// </summary>
        public virtual async void StopProgramm()
        {
            ApplianceAction stopAction = RemoteStatusModel.StopAction;
            await this.SendWriteRequest(stopAction, new Dictionary<ParameterName, object>()
            {
                { ParameterName.ProcessAction, null }
            });
        }
    }
}
