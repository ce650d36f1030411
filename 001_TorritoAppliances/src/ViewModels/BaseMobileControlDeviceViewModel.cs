/*
 * A view model for appliances that can be programmed and started from the app. It reacts to
 * appliance property changes, builds the list of selectable programs, turns chosen start or end
 * clock times into device writes, and keeps the remote-control and remote-start hints in Messages
 * current. Device writes are never sent inline: each one is queued through Enqueue as a WorkItem
 * and runs in queue order, so a delayed start becomes set-program, an optional pause, then the
 * delay-start action. On the DOP2 protocol the program list is built synchronously from the
 * model's possible ids and localization keys; on other protocols it is loaded asynchronously from
 * the connection. UpdateViewStates offers program and time editing only once that list is
 * non-empty and the program id is writable.
 */
namespace Torrito.Appliances.ViewModels
{
    using DeviceDetails.Base;
    using DeviceDetails.Tx;
    using Core.Cloud.Interfaces;
    using Core.Model.Enums;
    using Core.Model.ProgrammSelection;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Torrito.Core.Appliances;
    using System.Diagnostics.Contracts;
    using Torrito.Core.Appliances.Model.Appliances;
    using System.ComponentModel;
    using Application.Base.Services;
    using Core.Appliances.Actions;
    using Core.CloudConnection;
    using Telemetry;
    using Core.Model;
    using Core.Model.Devices;
    using Core.Model.Extensions;
    using Core.Model.Model.Meta;
    using Torrito.Application.Base;
    using Torrito.Application.Base.StringLocalizationExtensions;
    using Torrito.Core.Cloud.Exceptions;
    using Torrito.Logging;
    using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
    using Torrito.Core.Appliances.Model.Appliances.Common;
    using Torrito.Application.Base.ViewModels;

    /// <summary>
    /// Subclasses supply the program-selection view model. The shared selection, timing, start and
    /// hint logic lives here and works on MobileControlModel.
    /// </summary>
    public abstract class BaseMobileControlDeviceViewModel :
        BaseRemoteStatusDeviceViewModel
    {

        #region Fields
        private bool _oldRemoteControlOnValue = false;
        /// <summary>
        /// Always replaced by a new list rather than edited in place, so SetProperty raises one
        /// change notification per rebuild.
        /// </summary>
        private List<ProgrammSelectionItemViewModel<long>> _possibleProgramms;
        /// <summary>
        /// Stays null until it is set from outside; while it is null, the Display methods add no
        /// hints.
        /// </summary>
        private List<BaseMessageViewModel> _messages;
        private readonly IToastService _toastService;
        #endregion
        #region Getter-/Setter

        public abstract ProgrammSelectionViewModel<long> GetProgramSelectionViewModel();

        /// <summary>
        /// Null when ApplianceModel is of another type. The ?. guards cover that case, but
        /// SelectStartTime and UpdatePossibleProgramms dereference it directly and assume it is
        /// set.
        /// </summary>
        internal MobileControlModel MobileControlModel => ApplianceModel as MobileControlModel;

        /// <summary>
        /// Counts as loaded once the state is known either way: reported off, or on with a usable
        /// program list.
        /// </summary>
        public override bool ApplianceIsLoaded => ApplianceIsOn || ApplianceIsOff;
        /// <summary>
        /// Compares the raw state value, cast to long, with the OFF enum value. A missing state
        /// yields null and compares false.
        /// </summary>
        public virtual bool ApplianceIsOff => (long)StatusEnum.OFF == (long?)MobileControlModel?.State?.Value;
        /// <summary>
        /// All four conditions must hold. A visible program list with only one id still counts as
        /// not on, for example.
        /// </summary>
        public virtual bool ApplianceIsOn => MobileControlModel?.ProgramId?.IsVisible == true
                                                             && MobileControlModel?.IsPowerOn?.Value == true
                                                             && MobileControlModel?.PossibleProgramIds?.IsVisible == true
                                                             && MobileControlModel?.PossibleProgramIds?.Value.Count > 1;

        public List<ProgrammSelectionItemViewModel<long>> PossibleProgramms
        {
            get { return _possibleProgramms; }
            set { SetProperty(ref _possibleProgramms, value, nameof(PossibleProgramms)); }
        }

        /// <summary>
        /// A time of day. SetRelativeStartTime stores it after wrapping a negative value forward by
        /// one day.
        /// </summary>
        public TimeSpan AbsoluteStartTime { get; protected set; }

        /// <summary>
        /// Unlike the start, this is not wrapped: SelectStartTime at 23:00 with a 2:00 duration
        /// stores 1.01:00.
        /// </summary>
        public TimeSpan AbsoluteEndTime { get; protected set; }

        /// <summary>
        /// On a DOP2 dishwasher that is off, true makes StartProgramm send the delay-start action
        /// instead of the plain start.
        /// </summary>
        public bool WasDelayTimePickerDragged { get; set; }

        public List<BaseMessageViewModel> Messages
        {
            get { return _messages; }
            set { SetProperty(ref _messages, value); }
        }

        public string ChangeProgramLabel => "APP__DISHWASHER_DETAILS_VIEW_BUTTON_CHANGE_PROGRAM_TITLE__INFO".Localize();

        public string OpenDoorLabel => "APP__DISHWASHER_DETAILS_VIEW_BUTTON_OPEN_DOOR_TITLE__INFO".Localize();

        private string RemoteControlNotificationMessageTitle => "APP__MOBILE_CONTROL_INFO_REMOTE_START_OPTIONS_TITLE__INFO".Localize();

        private string RemoteControlNotificationMessageDescription => "APP__MOBILE_CONTROL_INFO_REMOTE_START_OPTIONS__INFO".Localize();

        private string RemoteControlMoreInfo => "APP__MOBILE_CONTROL_BUTTON_MORE_INFORMATION__INFO".Localize();

        private string RemoteControlActivatedSuccess => "APP__MOBILE_CONTROL_BANNER_REMOTE_OPTIONS_SUCCESS__INFO".Localize();

        private string RemoteStartNotificationMessageTitle => "APP__MOBILE_CONTROL_INFO_REMOTE_START_BUTTON_TITLE__INFO".Localize();

        private string RemoteStartNotificationMessageDescription => "APP__MOBILE_CONTROL_INFO_REMOTE_START_BUTTON__INFO".Localize();

        private string RemoteStartMoreInfo => "APP__MOBILE_CONTROL_BUTTON_MORE_INFORMATION_MOBILE_CONTROL__INFO".Localize();

        private string RemoteStartActivatedSuccess => "APP__MOBILE_CONTROL_BANNER_MOBILE_CONTROL_SUCCESS__INFO".Localize();

        private string LockDueToManualUsageMessageTitle => "APP_MOBILE_CONTROL_15_SEC_DELAY_LOCAL_TITLE_INFO".Localize();

        private string LockDueToManualUsageMessageDescription => "APP_MOBILE_CONTROL_15_SEC_DELAY_LOCAL_TEXT_INFO".Localize();

        #endregion

        #region Downwards

        protected BaseMobileControlDeviceViewModel(IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections,
            ITelemetryService telemetryService, IToastService toastService)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService)
        {
            _toastService = toastService ?? throw new ArgumentNullException(nameof(toastService));
        }

        /// <summary>
        /// Returns null by default; subclasses that offer an options screen override it.
        /// </summary>
        public virtual ViewModelBase GetUpdatedOptionsViewModel()
        {
            return null;
        }

        /// <summary>
        /// Runs the base handling first, then dispatches on the changed property's name to refresh
        /// the program list or one of the hint messages.
        /// </summary>
        protected override void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base._appliance_PropertyChanged(sender, e);

            switch(e.PropertyName)
            {
                // A change to the program list or to the current program both trigger a rebuild.
                // The rebuild returns early if the list is already complete.
                case nameof(AppliancePropertyType.PossiblePrograms):
                case nameof(MobileControlModel.ProgramId):
                    UpdatePossibleProgramms();
                    break;

                case nameof(AppliancePropertyType.RemoteControlSetting):
                    DisplayRemoteControlMessage();
                    break;

                case nameof(MobileControlModel.MobileControlActive):
                    DisplayRemoteStartMessage();
                    break;

                default:
                    break;
            }

            // Latches: once the appliance is loaded on some change, InitialLoaded stays true.
            if (!InitialLoaded)
                InitialLoaded = ApplianceIsLoaded;
        }

        /// <summary>
        /// Skips the base update when there is no device or only general info is shown.
        /// </summary>
        public override void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
        {
            if (Device == null || OnlyShowGeneralInfo)
                return;

            base.DeviceDidUpdate(forceShowLoadingIndicator);
        }

        /// <summary>
        /// Returns true if all possibleProgramms are known...
        /// </summary>
        private bool PossibleProgramsLoaded()
        {
            // All three checks must pass: item count equals id count, that count is non-zero, and
            // every item has text. With 3 ids and 3 items, one of them with empty text, the result
            // is false and the list is rebuilt.
            return PossibleProgramms?.Count == MobileControlModel.PossibleProgramIds?.Value?.Count
                && MobileControlModel.PossibleProgramIds?.Value?.Count > 0
                && PossibleProgramms?.All(item => !string.IsNullOrEmpty(item.ProgramText)) == true;
        }

        #endregion

        #region Upwards

        public void UpdatePossibleProgramms()
        {
            // Stops repeated property changes from rebuilding a list that is already complete.
            if (PossibleProgramsLoaded())
            {
                //no need for loading anything
                return;
            }

            // DOP2 builds the list at once from the model. Other protocols queue an asynchronous
            // load on the device scheduler.
            if (Device.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                // Without possible ids nothing is built, and the previous list stays.
                if (MobileControlModel.PossibleProgramIds?.Value != null)
                {
                    var list = new List<ProgrammSelectionItemViewModel<long>>();

                    // Each id serves both as ProgramId and as the lookup key for its localized
                    // name.
                    foreach (ushort ordinal in MobileControlModel.PossibleProgramIds.Value)
                    {
                        try
                        {
                            long option = Convert.ToInt64(ordinal);
                            var item = new ProgrammSelectionItemViewModel<long>(MainThreadDispatcher)
                            {
                                ProgramId = option,
                                ProgramText = MobileControlModel.ProgramId?.PossibleValuesLocalizationKeys?[ordinal].Localize(),
                                ProgramInfoText = MobileControlModel.ProgramInfo?.PossibleValuesLocalizationKeys?.FirstOrDefault(i => i.Key == ordinal).Value.Localize(),
                            };
                            list.Add(item);
                        }
                        catch (Exception)
                        {
                            // Any exception while building one item is reported and that id is
                            // left out. The list can then be shorter than the ids, and
                            // PossibleProgramsLoaded keeps returning false.
                            TelemetryService.SendEvent($"{Device.DeviceIdentification.DeviceType} Could not add program id {ordinal}");
                        }
                    }
                    PossibleProgramms = list;
                    return;
                }
            }
            else
            {
                System.Diagnostics.Debugger.Break();
                // Queues UpdatePossibleProgrammsAsync on the device scheduler.
                DeviceScheduler.Enqueue(WorkItem.UpdateMobileControlItem, UpdatePossibleProgrammsAsync, !PossibleProgramsLoaded());
            }
        }

        /// <summary>
        /// Queries the connection for the program list. A missing or empty answer replaces the list
        /// with an empty one rather than keeping the old one.
        /// </summary>
        public virtual async Task UpdatePossibleProgrammsAsync()
        {
            var selection = await Connection.GetProgrammList<long>();

            if (selection?.Programm?.PossibleValues != null && selection.Programm.PossibleValues.Any())
            {
                var list = new List<ProgrammSelectionItemViewModel<long>>();

                foreach (long element in selection.Programm.PossibleValues)
                {
                    try
                    {
                        long option = Convert.ToInt64(element);

                        var item = new ProgrammSelectionItemViewModel<long>(MainThreadDispatcher)
                        {
                            ProgramId = option,
                            ProgramText = GetProgramIdTranslation(option),
                            ProgramInfoText = GetProgramInfoTranslation(option)
                        };

                        list.Add(item);
                    }
                    catch (ArgumentException e)
                    {
                        // Only ArgumentException from building an item is logged, and that program
                        // is skipped. Any other exception leaves the method.
                        LogService.Instance.Error(GetType().Name, e.Message);
                    }
                }

                PossibleProgramms = list;
            }
            else
            {
                PossibleProgramms = new List<ProgrammSelectionItemViewModel<long>>();
            }
        }

        /// <summary>
        /// True means only that the write was queued, not that it succeeded. False is returned only
        /// when Enqueue itself throws CommunicationException.
        /// </summary>
        public virtual bool SelectProgram(long progId)
        {
            try
            {
                Enqueue(WorkItem.WriteToDevice, async () => await SetProgramAsync(progId), true);
                return true;
            }
            catch (CommunicationException communication)
            {
                LogService.Instance.Error(GetType().Name, communication.Message);
                return false;
            }
        }

        public virtual void SelectStartTime(TimeSpan absoluteStartTime)
        {
            // End = start + program duration. For example, 20:00 + 2:30 gives 22:30.
            AbsoluteEndTime = absoluteStartTime.Add(MobileControlModel.Duration.Value);
            SetRelativeStartTime(absoluteStartTime);
            OnPropertyChanged(nameof(StartTime));
        }

        /// <summary>
        /// The start is derived from the remaining time. An end of 06:00 with 2:00 remaining gives
        /// a start of 04:00; an end of 01:00 with 2:00 remaining gives -01:00, which
        /// SetRelativeStartTime wraps to 23:00. Without a remaining time, only AbsoluteEndTime
        /// changes.
        /// </summary>
        public virtual void SelectEndTime(TimeSpan absoluteEndTime)
        {
            AbsoluteEndTime = absoluteEndTime;

            if (MobileControlModel?.RemainingTime?.Value != null)
            {
                var startTime = absoluteEndTime.Subtract(MobileControlModel.RemainingTime.Value);
                SetRelativeStartTime(startTime);
                OnPropertyChanged(nameof(EndTime));
            }
        }

        /// <summary>
        /// Gives the time from now until the next occurrence of the clock time. At 22:00 a target
        /// of 06:00 gives -16:00, plus one day = 8:00.
        /// </summary>
        private TimeSpan ConvertToRelativeStartTime(TimeSpan absoluteStartTime)
        {
            var now = DateTime.Now.TimeOfDay;
            TimeSpan relativeStartTime = absoluteStartTime.Subtract(now);

            if (relativeStartTime < TimeSpan.Zero)
            {
                relativeStartTime = relativeStartTime.Add(new TimeSpan(1, 0, 0, 0));
            }

            return relativeStartTime;
        }

        private void SetRelativeStartTime(TimeSpan absoluteStartTime)
        {
            // A negative start wraps into the previous day: -01:00 becomes 23:00.
            TimeSpan convertedTime = absoluteStartTime < TimeSpan.Zero ? new TimeSpan(1, 0, 0, 0).Add(absoluteStartTime) : absoluteStartTime;
            AbsoluteStartTime = convertedTime;

            // A DOP2_MBUS dishwasher whose program is already end-programmed gets the absolute
            // time written directly. Every other device gets a relative delay in
            // ProgrammSelection.
            if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher && Device.IsProtocolVersion(ProtocolVersionEnum.DOP2_MBUS) && Device.DeviceState.Status == StatusEnum.END_PROGRAMMED)
            {
                Enqueue(WorkItem.WriteToDevice, async () => await SetDOP2StartTimeAsync(AbsoluteStartTime), true);
            }
            else
            {
                // Without a program selection there is nowhere to store the delay, so nothing is
                // written.
                if (ProgrammSelection == null)
                    return;

                TimeSpan relativeStartTime = ConvertToRelativeStartTime(absoluteStartTime);
                // Marking START_DELAY makes StartProgramm take the delayed-start path later.
                ProgrammSelection.Interactions.PossibleValues.Add(UserInteraction.START_DELAY);
                ProgrammSelection.StartTime.Value = ProgrammSelection.StartTime.UserValue = relativeStartTime;

                // Only an already end-programmed program gets the new time written at once.
                // Otherwise it waits for StartProgramm.
                if (Device.DeviceState.Status == StatusEnum.END_PROGRAMMED)
                {
                    Enqueue(WorkItem.WriteToDevice, SetProgrammAsync, true);
                }
            }
        }

        private async Task SetDOP2StartTimeAsync(TimeSpan absoluteStartTime)
        {
            // Sends nothing when the start time is not writable.
            if (ApplianceModel.StartTime.IsWritable)
            {
                await SendWriteRequest(AppliancePropertyType.RemoteStatusChange, new Dictionary<ParameterName, object>()
                        {
                                { ParameterName.RemoteStartCommand, null},
                                { ParameterName.RemoteStatusValue, 2},
                                { ParameterName.StartTime, absoluteStartTime}
                        });
            }
        }

        /// <summary>
        /// Returns the minutes from now until the start, so the program ends at endTime. With
        /// endTime 08:00 (480), remaining 120 and now 22:00 (1320): 480 − 120 − 1320 = −960, plus
        /// 1440 = 480 minutes, i.e. a start at 06:00.
        /// </summary>
        protected double CalculateStartTimeForEndTime(TimeSpan endTime, int remainingTime)
        {
            var calculatedStartTime = endTime.TotalMinutes - remainingTime;
            calculatedStartTime -= DateTime.Now.TimeOfDay.TotalMinutes;

            if (calculatedStartTime < 0)
            {
                calculatedStartTime += new TimeSpan(24, 0, 0).TotalMinutes; //one complete day
            }
            return calculatedStartTime;
        }

        /// <summary>
        /// Three paths: a DOP2_MBUS dishwasher writes start actions directly, a selection marked
        /// START_DELAY starts delayed, and anything else uses the base start.
        /// </summary>
        public override void StartProgramm()
        {
            if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher && Device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.DOP2_MBUS)
            {
                // When the appliance is off, the start-time write is queued before the start
                // action, so it runs first.
                if (Device.DeviceState.Status == StatusEnum.OFF)
                {
                    Enqueue(WorkItem.WriteToDevice, async () => await SetDOP2StartTimeAsync(AbsoluteStartTime), true);
                }

                if (WasDelayTimePickerDragged && Device.DeviceState.Status == StatusEnum.OFF)
                {
                    Enqueue(WorkItem.WriteToDevice, DelayStartProgramDOP2, true);
                }
                else
                {
                    Enqueue(WorkItem.WriteToDevice, StartProgramDOP2, true);
                }    
            }
            else if (ProgrammSelection?.Interactions.PossibleValues.Contains(UserInteraction.START_DELAY) == true)
            {
                //Delayed start
                DelayedProgramStart();
            }
            else
            {
                base.StartProgramm();
            }
        }

        /// <summary>
        /// Sends the start action with a null start command.
        /// </summary>
        private async Task StartProgramDOP2()
        {
            await SendWriteRequest(MobileControlModel.StartAction, new Dictionary<ParameterName, object>()
                        {
                                { ParameterName.StartCommand, null }
                        });
        }

        /// <summary>
        /// Same payload as StartProgramDOP2, but sent to the delay-start action.
        /// </summary>
        private async Task DelayStartProgramDOP2()
        {
            await SendWriteRequest(MobileControlModel.DelayStartAction, new Dictionary<ParameterName, object>()
                        {
                                { ParameterName.StartCommand, null }
                        });
        }

        /// <summary>
        /// Order matters: the program with its start delay is written first, then an optional
        /// pause, then the delay-start action. DOP2 pauses 2500 ms, DOP pauses 1500 ms, and any
        /// other protocol gets no pause.
        /// </summary>
        private void DelayedProgramStart()
        {
            Enqueue(WorkItem.WriteToDevice, SetProgrammAsync, true);

            if (Device.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                Enqueue(WorkItem.Delay, async () => await Task.Delay(2500), true);
            }
            else if (Device.DeviceIdentification.ProtocolVersion.IsDOP())
            {
                Enqueue(WorkItem.Delay, async () => await Task.Delay(1500), true);
            }

            Enqueue(WorkItem.WriteToDevice, WriteDelayStartActionAsync, true);
        }

        /// <summary>
        /// Queued like every other device write, so it runs after writes already pending.
        /// </summary>
        public void ChangeProgramm()
        {
            Enqueue(WorkItem.WriteToDevice, WriteChangeProgrammActionAsync, true);
        }

        private async Task WriteChangeProgrammActionAsync()
        {
            await SendWriteRequest(MobileControlModel.ChangeProgrammAction);
        }

        private async Task WriteDelayStartActionAsync()
        {
            await SendWriteRequest(MobileControlModel.DelayStartAction);
        }

        /// <summary>
        /// Queues the cancel action for a pending delayed start.
        /// </summary>
        public virtual void DelayedStartAbort()
        {
            Enqueue(WorkItem.WriteToDevice, WriteDelayStartAbortActionAsync, true);
        }

        private async Task WriteDelayStartAbortActionAsync()
        {
            await SendWriteRequest(MobileControlModel.DelayedStartCancelAction);
        }

        public override void UpdateViewStates()
        {
            base.UpdateViewStates();

            if (EditableFields == null || MobileControlModel == null)
            {
                return;
            }

            // A copy, given back whole below: the screen reads the fields on the main thread while
            // an update works them out.
            var list = EditableFields.ToList();

            // Program and start/end time are offered or withdrawn together. Both need a writable
            // program id and at least one selectable program.
            if (MobileControlModel?.ProgramId?.IsWritable == true && PossibleProgramms?.Any() == true)
            {
                list.Add(Field.Program);
                list.Add(Field.StartEndTime);
            }
            else
            {
                list.Remove(Field.Program);
                list.Remove(Field.StartEndTime);
            }
            // Assigning the new list, rather than editing the old one, is what publishes the
            // change.
            EditableFields = list;
        }

        /// <summary>
        /// A message that is not in the list is ignored, and no change notification is raised for
        /// it.
        /// </summary>
        public void DismissMessage(BaseMessageViewModel message)
        {
            int pos = Messages.IndexOf(message);
            if (pos != -1)
            {
                Messages.RemoveAt(pos);
                OnPropertyChanged(nameof(Messages));
            }
        }

        /// <summary>
        /// While remote control is active, its hint is removed; otherwise the hint is added once.
        /// </summary>
        private void DisplayRemoteControlMessage()
        {
            if (MobileControlModel?.RemoteControlActive?.Value == true)
            {
                if (!_oldRemoteControlOnValue)
                {
                    _oldRemoteControlOnValue = true;
                }

                // When Messages is null, nothing is removed, but the change notification is still
                // raised.
                Messages?.RemoveAll(x => x.Type == BaseMessageViewModel.MessageType.RemoteControl);
                OnPropertyChanged(nameof(Messages));
            }
            else
            {
                // The hint is added only once; the check keeps repeated property changes from
                // adding it twice. Nothing is added while Messages is null.
                if (Messages != null && !Messages.Any(item => item.Type == BaseMessageViewModel.MessageType.RemoteControl))
                {
                    _oldRemoteControlOnValue = false;
                    Messages.Add(new BaseMessageViewModel(BaseMessageViewModel.MessageType.RemoteControl, RemoteControlNotificationMessageTitle, RemoteControlNotificationMessageDescription, RemoteControlMoreInfo));
                    OnPropertyChanged(nameof(Messages));
                }
            }
        }

        /// <summary>
        /// Same pattern for the remote-start hint, driven by MobileControlActive: removed while it
        /// is active, added once while it is not.
        /// </summary>
        private void DisplayRemoteStartMessage()
        {
            if (MobileControlModel?.MobileControlActive.Value == true)
            {
                Messages?.RemoveAll(item => item.Type == BaseMessageViewModel.MessageType.RemoteStart);
                OnPropertyChanged(nameof(Messages));
            }
            else
            {
                if (Messages != null)
                {
                    if (!Messages.Any(item => item.Type == BaseMessageViewModel.MessageType.RemoteStart))
                    {
                        // Unlike the remote-control hint, this hint has no more-info text.
                        Messages.Add(new BaseMessageViewModel(BaseMessageViewModel.MessageType.RemoteStart, RemoteStartNotificationMessageTitle, RemoteStartNotificationMessageDescription));
                        OnPropertyChanged(nameof(Messages));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for the lock hint, driven by ActualControl: removed while it is true, added
        /// once otherwise.
        /// </summary>
        private void DisplayLockDueToManualUsageMessage()
        {
            if (MobileControlModel?.ActualControl?.Value == true)
            {
                Messages?.RemoveAll(item => item.Type == BaseMessageViewModel.MessageType.LockDueToManualUsage);
                OnPropertyChanged(nameof(Messages));
            }
            else
            {
                if (Messages != null)
                {
                    if (!Messages.Any(item => item.Type == BaseMessageViewModel.MessageType.LockDueToManualUsage))
                    {
                        Messages.Add(new BaseMessageViewModel(BaseMessageViewModel.MessageType.LockDueToManualUsage, LockDueToManualUsageMessageTitle, LockDueToManualUsageMessageDescription));
                        OnPropertyChanged(nameof(Messages));
                    }
                }
            }
        }
        #endregion
    }
}
