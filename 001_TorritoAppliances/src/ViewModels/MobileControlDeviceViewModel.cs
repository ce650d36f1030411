/*
 * Drives remote program control for an appliance view model. It decides when to queue a
 * mobile-control refresh, builds the list of selectable programs, and turns the user's choice of
 * program, start time or end time into device writes. The writes made here are queued through
 * Enqueue as work items rather than awaited directly. The program list comes from the app-spec
 * device details when their possible program ids are visible, and otherwise from the connection's
 * program list. Start and end times flow into SetRelativeStartTime, which either writes an
 * absolute time for DOP2 coffee makers or records a relative delay on ProgrammSelection that
 * StartProgramm later checks to choose a delayed start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Model.Model.Devices.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.ObjectModel;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
	public abstract class MobileControlDeviceViewModel : RemoteStatusDeviceViewModel
	{
		protected MobileControlDeviceViewModel(Torrito.Application.Base.Services.IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
		{
		}

		/// <summary>
		/// Queued by DeviceDidUpdate under the UpdateMobileControlItem work item; subclasses supply
		/// the actual refresh.
		/// </summary>
		protected abstract Task UpdateMobileControlAsync();
		public abstract ProgrammSelectionViewModel<long> GetProgramSelectionViewModel();

		public override bool ProgramIsSelected
		{
			get
			{
				// A missing DeviceState makes the ProgramId comparison false, so a program counts
				// as selected only when mobile control is on and the program id is positive.
				if (Device == null)
					return false;

				return Device.IsMobileControlOn() && Device.DeviceState?.ProgramId > 0;
			}
		}

		private List<ProgrammSelectionItemViewModel<long>> _possibleProgramms;

		public List<ProgrammSelectionItemViewModel<long>> PossibleProgramms
		{
			get { return _possibleProgramms; }
			set { SetProperty(ref _possibleProgramms, value); }
		}

		public TimeSpan AbsoluteStartTime { get; private set; }
		public TimeSpan AbsoluteEndTime { get; private set; }
		public bool WasDelayTimePickerDragged { get; set; }

		public string ChangeProgramLabel => "APP__DISHWASHER_DETAILS_VIEW_BUTTON_CHANGE_PROGRAM_TITLE__INFO".Localize();
		public string OpenDoorLabel => "APP__DISHWASHER_DETAILS_VIEW_BUTTON_OPEN_DOOR_TITLE__INFO".Localize();
		public string ActionConfirmationAlertTitle => "APP__ACTIONCONFIRMATION_ALERT_TITLE__INFO".Localize();
		public string ActionConfirmationAlertDescription => "APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO".Localize();
		public string ActionConfirmationAlertCancelButtonText => "APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize();
		public string ActionConfirmationAlertConfirmButtonText => "APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO".Localize();

		/// <summary>
		/// Defaults to null; subclasses that offer option screens override this.
		/// </summary>
		public virtual ViewModelBase GetUpdatedOptionsViewModel()
		{
			return null;
		}

		public override void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
		{
			// Returns before calling the base update, so nothing is refreshed while only general
			// info is shown.
			if (Device == null || OnlyShowGeneralInfo)
				return;

			base.DeviceDidUpdate(forceShowLoadingIndicator);

			// The loading indicator is shown when no device details have been loaded yet, or when
			// a caller such as SetProgramTheOldWay forces it.
			var shouldShowLoadingIndicator = DeviceDetails == null || forceShowLoadingIndicator;

			// The mobile-control refresh is queued when mobile control is supported and switched
			// on, when the device is in action, or for robot vacuum cleaners.
			if ((Device.DeviceIdentification.AppSupport.HasFlag(AppSupportEnum.MobileControl) && Device.IsMobileControlOn()) || Device.DeviceState?.Status == StatusEnum.INACTION || Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Robot_Vacuum_Cleaner || Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Robot_Vacuum_Cleaner)
				Enqueue(WorkItem.UpdateMobileControlItem, UpdateMobileControlAsync, shouldShowLoadingIndicator);
		}



		public virtual async Task UpdatePossibleProgrammsAsync()
		{
			// Once a non-empty list exists it is kept, so the programs are built only once; a null
			// or empty list is rebuilt on the next call.
			if (((true == PossibleProgramms?.Any()) == true))
				return;
			if (DeviceDetails.PossibleProgramIds?.IsVisible == true){
				PossibleProgramms = GetProgramSelectionViewModels();
			}
			else{
				PossibleProgramms = await FallbackIfAppSpecDoesNotProvidePossibleProgramIdsYet();
			}
		}

		List<ProgrammSelectionItemViewModel<long>> GetProgramSelectionViewModels(){
			var programs = new List<ProgrammSelectionItemViewModel<long>>();
			var programKeysWithoutLocalizations = new List<ushort>();
			var programInfoKeysWithoutLocalizations = new List<ushort>();
			// Builds one item per possible program id, even when a localization key is missing; in
			// that case the key stays empty before being localized.
			foreach (ushort possibleProgramId in DeviceDetails.PossibleProgramIds.Value)
			{
				var programKey = string.Empty;
				var programInfoKey = string.Empty;
				// An id is recorded as missing only when the key dictionary exists and lacks it; a
				// null ProgramId or a null dictionary yields null rather than false, so nothing is
				// recorded.
				if (DeviceDetails.ProgramId?.PossibleValuesLocalizationKeys?.TryGetValue(possibleProgramId, out programKey) == false){
					programKeysWithoutLocalizations.Add(possibleProgramId);
				}
				if (DeviceDetails.ProgramInfo?.PossibleValuesLocalizationKeys?.TryGetValue(possibleProgramId, out programInfoKey) == false){
					programInfoKeysWithoutLocalizations.Add(possibleProgramId);
				}
				var programItemViewModel = new ProgrammSelectionItemViewModel<long>(MainThreadDispatcher){ProgramId = possibleProgramId, ProgramText = programKey.Localize(), ProgramInfoText = programInfoKey.Localize()};
				programs.Add(programItemViewModel);
			}
			// Missing keys are batched into one telemetry event per kind, listing the ids
			// separated by commas.
			if (programKeysWithoutLocalizations.Count > 0){
				TelemetryService.SendEvent(string.Format("{0} has missing program localizations. [{1}]", Device.DeviceIdentification.DeviceType, string.Join(",", programKeysWithoutLocalizations)));
			}
			if (programInfoKeysWithoutLocalizations.Count > 0){
				TelemetryService.SendEvent(string.Format("{0} has missing program info localizations. [{1}]", Device.DeviceIdentification.DeviceType, string.Join(",", programInfoKeysWithoutLocalizations)));
			}
			return programs;
		}

		async Task<List<ProgrammSelectionItemViewModel<long>>> FallbackIfAppSpecDoesNotProvidePossibleProgramIdsYet()
		{
			var programmSelection = await Connection.GetProgrammList<long>();
			// A null selection, a null program, or no possible values all produce an empty list.
			if (true != programmSelection?.Programm?.PossibleValues?.Any())
			{
				return new List<ProgrammSelectionItemViewModel<long>>();
			}

			var programList = new List<ProgrammSelectionItemViewModel<long>>();
			foreach (var programId in programmSelection.Programm.PossibleValues)
			{
				// Each possible value is converted to long so that it fits the item's id type, and
				// is then used for both translation lookups.
				var programIdAsULong = Convert.ToInt64(programId);
				var programItemViewModel = new ProgrammSelectionItemViewModel<long>(MainThreadDispatcher)
				{
					ProgramId = programIdAsULong,
					ProgramText = GetProgramIdTranslation(programIdAsULong),
					ProgramInfoText = GetProgramInfoTranslation(programIdAsULong)
				};
				programList.Add(programItemViewModel);
			}

			return programList;
		}

		[Deprecation("Is going to become deprecated with deprecation of ProgramSelection object")]
		public virtual bool SelectProgramm(long programId)
		{
			return SetProgramTheOldWay(programId);
		}

		bool SetProgramTheOldWay(long programId)
		{
			// Without a ProgrammSelection there is nothing to write to, so the call reports
			// failure.
			if (ProgrammSelection == null)
				return false;

			try
			{
				var x = ProgrammSelection.Programm;
				// The new value is set on the selection before the write is queued, so
				// SetProgrammAsync sends the chosen program.
				x.Value = programId;
				Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);
				// Queued after the write, this keeps requesting device updates until the program
				// is set, starting from the program id read when the work item runs.
				Enqueue(WorkItem.SendUpdateDevice, () => ForceDeviceUpdateUntilProgrammeIsSetAsync(Device?.DeviceState?.ProgramId));
				// Forces the loading indicator while the change is in progress.
				DeviceDidUpdate(true);
				return true;
			}
			catch (CommunicationException ex)
			{
				// Only CommunicationException is caught and logged; the method then returns false.
				LogService.Instance.Error(GetType().Name, ex.Message);
			}

			return false;
		}

		public virtual void SelectStartTime(TimeSpan absoluteStartTime)
		{
			// The end time is the chosen start plus the program duration, so
			// DeviceDetails.Duration must have a value here.
			AbsoluteEndTime = absoluteStartTime.Add(DeviceDetails.Duration.Value);
			SetRelativeStartTime(absoluteStartTime);

			OnPropertyChanged(nameof(StartTime));
		}

		public virtual void SelectEndTime(TimeSpan absoluteEndTime)
		{
			AbsoluteEndTime = absoluteEndTime;

			var remainingTime = DeviceDetails?.RemainingTime?.Value;
			if (remainingTime != null)
			{
				// End 01:00 with 2 hours remaining gives a start of -01:00, which
				// SetRelativeStartTime wraps to 23:00.
				var absoluteStartTime = absoluteEndTime.Subtract(Device.DeviceState.RemainingTime);
				SetRelativeStartTime(absoluteStartTime);

				OnPropertyChanged(nameof(EndTime));
			}
		}

		TimeSpan ConvertToRelativeStartTime(TimeSpan absoluteStartTime)
		{
			// Delays that fall before the current time roll into the next day. For example, a
			// start at 06:00 when it is now 22:00 gives -16h, and adding a day makes it 8h.
			var relativeStartTime = absoluteStartTime.Subtract(DateTime.Now.TimeOfDay);
			if (relativeStartTime < TimeSpan.Zero)
				relativeStartTime = relativeStartTime.Add(new TimeSpan(1, 0, 0, 0));
			return relativeStartTime;
		}


		void SetRelativeStartTime(TimeSpan absoluteStartTime)
		{
			// A negative start is wrapped into the previous day by adding 24 hours.
			AbsoluteStartTime = absoluteStartTime < TimeSpan.Zero ? new TimeSpan(1, 0, 0, 0).Add(absoluteStartTime) : absoluteStartTime;

			// DOP2 coffee makers in action receive the absolute start time directly and skip
			// ProgrammSelection entirely.
			if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.CoffeeMaker && Device.IsProtocolVersion(ProtocolVersionEnum.DOP2_MBUS) && Device.DeviceState.Status == StatusEnum.INACTION)
			{
				Enqueue(WorkItem.WriteToDevice, async () => {
					await SetDOP2StartTimeAsync(AbsoluteStartTime);
				});
				return;
			} 
			else
			{
			if (ProgrammSelection == null)
				return;
			
			var relativeStartTime = ConvertToRelativeStartTime(absoluteStartTime);

			// Adding START_DELAY is what makes StartProgramm take the delayed-start path later on.
			ProgrammSelection.Interactions.PossibleValues.Add(UserInteraction.START_DELAY);
			ProgrammSelection.StartTime.Value = ProgrammSelection.StartTime.UserValue = relativeStartTime;

			// The program is written right away only while the device is in action; otherwise the
			// stored delay is sent when the program starts.
			if (Device.DeviceState.Status == StatusEnum.INACTION)
				Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);				
			}
		}

		async Task SetDOP2StartTimeAsync(TimeSpan absoluteStartTime)
		{
			// The write is skipped silently when the start-time parameter is not writable.
			if (DeviceDetails.StartTime.IsWritable) 
			{
				await Connection.WriteAppSpecRequestAsync(DeviceDetails.StartTime, new Dictionary<ParameterName, object>{ 
				{ ParameterName.CurrentValue, null}, 
				{ ParameterName.Type, DataType.IntegerN1}, 
				{ ParameterName.Time, absoluteStartTime }}); 
			}
		}


		protected double CalculateStartTimeForEndTime(TimeSpan endTime, int remainingTime)
		{
			// Returns minutes from now until the start. For example, an end of 20:00 (1200) minus
			// 90 remaining gives 1110; at 17:00 (1020) the result is 90. At 19:00 (1140) it would
			// be -30, which becomes 1410.
			var desired = endTime.TotalMinutes - remainingTime;

			desired -= DateTime.Now.TimeOfDay.TotalMinutes; //adjust to current time

			if (desired < 0){
				desired += new TimeSpan(24, 0, 0).TotalMinutes;
			}

			return desired;
		}

		public override void StartProgramm()
		{
			// For DOP2 coffee makers in the PROGRAMMED state, the start time is queued before the
			// start action. The delay-start action is used only if the user dragged the delay
			// picker.
			if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.CoffeeMaker && Device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.DOP2_MBUS)
			{
				if (Device.DeviceState.Status == StatusEnum.PROGRAMMED)
				{
					Enqueue(WorkItem.WriteToDevice, async () => {
						await SetDOP2StartTimeAsync(AbsoluteStartTime);
					});
				}

				if(WasDelayTimePickerDragged && Device.DeviceState.Status == StatusEnum.PROGRAMMED){
						Enqueue(WorkItem.WriteToDevice, DelayStartProgramDOP2);
				}
				else
				{
					Enqueue(WorkItem.WriteToDevice, StartProgramDOP2);
				}
			}
			else if (ProgrammSelection?.Interactions.PossibleValues.Contains(UserInteraction.START_DELAY) == true)
			{
				DelayedProgramStart();
			}
			else
			{
				base.StartProgramm();
			}
		}

		async Task StartProgramDOP2()
		{
			// A null trigger value is sent to fire the action.
			await Connection.WriteAppSpecRequestAsync(DeviceDetails.StartAction, new Dictionary<ParameterName, object> { { ParameterName.Trigger, null } });
		}

		async Task DelayStartProgramDOP2()
		{
			await Connection.WriteAppSpecRequestAsync(DeviceDetails.DelayStartAction, new Dictionary<ParameterName, object> { { ParameterName.Trigger, null } });
		}

		void DelayedProgramStart()
		{
			// Three work items are queued in order: the program write, a protocol-dependent pause
			// (2500 ms for DOP2, 1500 ms for DOP, and none otherwise), then the delay-start
			// action.
			Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);
			if (Device.DeviceIdentification.ProtocolVersion.IsDOP2())
			{
				Enqueue(WorkItem.Delay, async () => await Task.Delay(2500));
			}
			else if (Device.DeviceIdentification.ProtocolVersion.IsDOP())
			{
				Enqueue(WorkItem.Delay, async () => await Task.Delay(1500));
			}
			Enqueue(WorkItem.WriteToDevice, WriteDelayStartActionAsync);
			
		}

		async Task WriteDelayStartActionAsync()
		{
			var delayStartAction = DeviceDetails.DelayStartAction.RestActions;

			//Tumble dryers may lack a delay start action, so one is derived from the start action.
			if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Washer_Dryer)
			{
				if (delayStartAction is null || (delayStartAction?.Count == 0))
				{
					// A replacement is built from the first start action's resource, method and
					// parameters, with every "1" in its payload replaced by "8"; this requires at
					// least one start action to exist.
					var x = DeviceDetails.StartAction.RestActions[0];
					delayStartAction = new List<Rest>
					{
						new Rest
						{
							Resource = x.Resource,
							Method = x.Method,
							PayloadParameters = x.PayloadParameters,
							Payload = x.Payload.Replace("1", "8")
						}
					};
				}
			}
			// A null parameter dictionary is passed, so the action's REST requests are sent as
			// defined.
			await Connection.WriteAppSpecRequestAsync(delayStartAction, null);
		}

		public virtual void DelayedStartAbort() 
		{
			// Queued like the other writes, so the abort runs after any device writes that are
			// already pending.
			Enqueue(WorkItem.WriteToDevice, WriteDelayStartAbortActionAsync);
		}

		async Task WriteDelayStartAbortActionAsync()
		{
			await Connection.WriteAppSpecRequestAsync(DeviceDetails.DelayStartAbortAction.RestActions, null);
		}
		
	}
}
