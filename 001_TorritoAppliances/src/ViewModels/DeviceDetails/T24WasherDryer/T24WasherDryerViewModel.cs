/*
 * Backs a washer-dryer detail screen. It turns the loaded device details and the live device state
 * into display strings and clock times for the program, temperature, spin speed, soiling, extras,
 * TwinDos dosing, cartridges, and start and end times. Most getters try the extended details in
 * DeviceDetails first, fall back to Device.DeviceState, and return NoValue or a localized
 * placeholder when data is missing. UpdateAppSpecAsync must load the extended details before it
 * reads the cartridge getters, because it builds the fill-level child view model from them. Start
 * and end time selections are stored as a delay from now and are sent to the device only while a
 * program is waiting to start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Torrito.Application.Base;
using Torrito.Application.Base.Converters;
using Torrito.Application.Base.Services;

using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Devices;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Telemetry;

using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Appliances.ViewModels.SettingsViewModels;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Model.DataModels.Localization;
using Torrito.Core.Model.Model.Devices.Appliance;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T24WasherDryer
{
    /// <summary>
    /// Extends the shared washing view model with washer-dryer specifics; the base class supplies
    /// DeviceDetails, Device, ProgrammSelection, Connection and the work queue used here.
    /// </summary>
    public class T24WasherDryerViewModel : WashingDeviceBaseViewModel
    {
        private static short TwinDosFillLevelStepSize = 10;

        private TwinDosFillLevelViewModel _twinDosFillLevelViewModel;
        /// <summary>
        /// Set once from the constructor argument; nothing in this class reads it.
        /// </summary>
        public bool CanShowFillLevel { get; set; }

        /// <summary>
        /// Passes the services unchanged to the base class and only stores the fill-level flag
        /// itself.
        /// </summary>
        public T24WasherDryerViewModel(IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository,
            IRestClient restClient,
            ITelemetryService telemetryService, bool canShowFillLevel)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
            CanShowFillLevel = canShowFillLevel;
        }

        #region Properties

        /// <summary>
        /// The getter uses an as cast on the base DeviceDetails, so it is null both before details
        /// load and when they hold another type. Only UpdateAppSpecAsync assigns it.
        /// </summary>
        public Torrito.Core.Model.Model.Devices.AppSpec.WasherDryer WasherDryerDetails
        {
            get { return DeviceDetails as Torrito.Core.Model.Model.Devices.AppSpec.WasherDryer; }
            private set { DeviceDetails = value; }
        }

        public WashingMachineProgrammSelection WasherDryerProgramSelection
        {
            get
            {
                // Creates an empty selection on first read, so the lists and SetRelativeStartTime
                // get an object. The as cast can still give null if the base holds a different
                // selection type.
                if (ProgrammSelection == null)
                {
                    ProgrammSelection = new WashingMachineProgrammSelection();
                }

                return ProgrammSelection as WashingMachineProgrammSelection;
            }

            private set
            {
                ProgrammSelection = value;
            }
        }

        /// <summary>
        /// UpdateAppSpecAsync replaces this with a new instance on each refresh, through the base
        /// SetProperty helper.
        /// </summary>
        public TwinDosFillLevelViewModel TwinDosFillLevelViewModel
        {
            get => _twinDosFillLevelViewModel;
            set => SetProperty(ref _twinDosFillLevelViewModel, value);
        }

        /// <summary>
        /// Builds a new list on every read, in the order of PossibleValues. It is empty when the
        /// selection, its temperature or the possible values are missing.
        /// </summary>
        public List<string> PossibleLocalizedTemperatures
        {
            get
            {
                var possibleLocalizedTemperatures = new List<string>();

                if (WasherDryerProgramSelection?.Temperature?.PossibleValues != null)
                {
                    // Each value goes through GetTemperatureLocalization, which throws for an
                    // unmapped member, so a single such value makes the whole getter throw.
                    foreach (var temperature in
                        WasherDryerProgramSelection.Temperature.PossibleValues)
                    {
                        possibleLocalizedTemperatures.Add(
                            GetTemperatureLocalization(temperature));
                    }
                }

                return possibleLocalizedTemperatures;
            }
        }

        /// <summary>
        /// Cold uses its own localization key, and each degree member maps to its Celsius number
        /// through the converter. The two ECO members put "ECO " before 40 or 60, so ECO_60_59_DEG
        /// and _60_DEG differ only by that prefix.
        /// </summary>
        public string GetTemperatureLocalization(Temperature temperature)
        {
            switch (temperature)
            {
                case Temperature.Cold:
                    return "WA__WA_TEMPERATURENUM__0".Localize();
                case Temperature._20_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(20);
                case Temperature._25_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(25);
                case Temperature._30_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(30);
                case Temperature._35_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(35);
                case Temperature.ECO_40_39_DEG:
                    return "ECO " + TemperatureConverter.CelsiusToLocalizedString(40);
                case Temperature._40_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(40);
                case Temperature._45_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(45);
                case Temperature._50_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(50);
                case Temperature._55_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(55);
                case Temperature.ECO_60_59_DEG:
                    return "ECO " + TemperatureConverter.CelsiusToLocalizedString(60);
                case Temperature._60_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(60);
                case Temperature._65_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(65);
                case Temperature._70_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(70);
                case Temperature._75_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(75);
                case Temperature._80_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(80);
                case Temperature._85_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(85);
                case Temperature._90_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(90);
                case Temperature._95_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(95);
                default:
                    // Any member not listed above, including new enum values, ends here with no
                    // message.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Same null handling as the temperature list. Each enum value is cast to its underlying
        /// integer and followed by the localized unit, so an underlying value of 1200 becomes "1200
        /// " plus the unit text.
        /// </summary>
        public List<string> PossibleLocalizedSpinningSpeeds
        {
            get
            {
                var possibleLocalizedSpinningSpeeds = new List<string>();

                if (WasherDryerProgramSelection?.SpinningSpeed?.PossibleValues != null)
                {
                    foreach (var spinningSpeed in
                        WasherDryerProgramSelection.SpinningSpeed.PossibleValues)
                    {
                        possibleLocalizedSpinningSpeeds.Add($"{(int)spinningSpeed} {"APP__WA_DREHZAHL_EINHEIT".Localize()}");
                    }
                }

                return possibleLocalizedSpinningSpeeds;
            }
        }

        /// <summary>
        /// Takes a clock time of day, stores it as a delay from now, and raises StartTime so
        /// bindings re-read it.
        /// </summary>
        public void SelectStartTime(TimeSpan absoluteStartTime)
        {
            var relativeStartTime = ConvertToRelativeStartTime(absoluteStartTime);
            SetRelativeStartTime(relativeStartTime);

            OnPropertyChanged(nameof(StartTime));
        }

        /// <summary>
        /// Acts only when the details report a remaining time; otherwise it does nothing and raises
        /// nothing. The start clock is the chosen end minus the device-state remaining time. With
        /// end 18:00, 2:00 remaining and now 14:30, the start is 16:00 and the stored delay is
        /// 1:30.
        /// </summary>
        public void SelectEndTime(TimeSpan absoluteEndTime)
        {
            if (DeviceDetails?.RemainingTime?.Value != null)
            {
                var absoluteStartTime = absoluteEndTime.Subtract(Device.DeviceState.RemainingTime);
                var relativeStartTime = ConvertToRelativeStartTime(absoluteStartTime);

                SetRelativeStartTime(relativeStartTime);

                OnPropertyChanged(nameof(EndTime));
            }
        }

        /// <summary>
        /// A difference below zero means the time is tomorrow, so one day is added once. At 22:00 a
        /// target of 06:00 gives -16:00, then 8:00. An end of 01:00 minus 2:00 gives -1:00; at
        /// 20:00 that is -21:00, then 3:00, which is 23:00.
        /// </summary>
        private TimeSpan ConvertToRelativeStartTime(TimeSpan absoluteStartTime)
        {
            var now = DateTime.Now.TimeOfDay;
            var relativeStartTime = absoluteStartTime.Subtract(now);
            if (relativeStartTime < TimeSpan.Zero)
            {
                relativeStartTime = relativeStartTime.Add(TimeSpan.FromDays(1));
            }

            return relativeStartTime;
        }

        private void SetRelativeStartTime(TimeSpan relativeStartTime)
        {
            // Marks start delay as a possible interaction before the delay itself is written, on
            // every call.
            WasherDryerProgramSelection.Interactions.PossibleValues.Add(UserInteraction.START_DELAY);
            // Writes both Value and UserValue, so the selection's current and user-chosen delay
            // agree.
            WasherDryerProgramSelection.StartTime.Value = WasherDryerProgramSelection.StartTime.UserValue = relativeStartTime;

            // The program is pushed to the device only when it is already waiting to start; in
            // other states only the local selection changes.
            if (Device.DeviceState.Status == StatusEnum.PROGRAMMED_WAITING_TO_START)
            {
                Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);
            }
        }

        /// <summary>
        /// Works in minutes: end time minus program duration minus the current time of day, giving
        /// minutes from now. With end 07:00 (420), 120 minutes remaining and now 23:00 (1380), the
        /// result is -1080, then 360 after adding 1440.
        /// </summary>
        protected double CalculateStartTimeForEndTime(TimeSpan endTime, int remainingTime)
        {
            var startTime = endTime.TotalMinutes - remainingTime;
            startTime -= DateTime.Now.TimeOfDay.TotalMinutes;

            // if it's AFTER midnight, i. e. 19:00 + 420 mins = 26:00 - 19:59 = 06:01 
            if (startTime < 0)
            {
                startTime += TimeSpan.FromDays(1).TotalMinutes;
            }

            return startTime;
        }

        public string SoilingSelectionLocalized
        {
            get
            {
                var result = new StringBuilder();

                // When the soiling degree is missing, the ?. chain passes null to Append, which
                // adds nothing.
                result.Append(WasherDryerDetails?.ExtraSoilingDegree?.LocalizationKey.Localize());

                var stains = new List<string>();
                if (WasherDryerDetails?.ExtraSoilingDegree != null)
                {
                    // Stain extras are collected only when a soiling degree exists, so stains
                    // without it never show.
                    stains.AddRange(GetSelectedStainExtras());
                }
                if (stains != null && stains.Any())
                {
                    // The separator is added only when there are stains, and the stains are joined
                    // with the same ", ".
                    result.Append(", ");
                    result.Append(string.Join(", ", stains) ?? "");
                }

                if (!string.IsNullOrEmpty(result.ToString()))
                    return result.ToString();

                // Used when neither the soiling label nor any stain produced text.
                return "W1F_T1F_Ref_APPTR_EXTRAS_KEIN_EXTRA".Localize();
            }
        }

        /// <summary>
        /// Joins only the non-empty parts, so it yields just one part, or an empty string when both
        /// are empty.
        /// </summary>
        public string TwinDosCapDose
        {
            get
            {
                List<string> results = new List<string>();
                if (!String.IsNullOrEmpty(TwinDos))
                {
                    results.Add(TwinDos);
                }
                if (!String.IsNullOrEmpty(CapDose))
                {
                    results.Add(CapDose);
                }

                return string.Join(", ", results);
            }
        }

        /// <summary>
        /// For each canister, the configured detergent value is matched against the keys of the
        /// active-detergent setting to find its label. The canister counts as active when the
        /// active value equals the configured one.
        /// </summary>
        public string TwinDos
        {
            get
            {
                if (WasherDryerDetails == null)
                    return string.Empty;

                // The ?. chain guards each container object. The early return above
                // only guards WasherDryerDetails itself.
                var canister1Detergent = WasherDryerDetails?.TwindosContainer1Detergent?.Value;
                var detergent1String = WasherDryerDetails?.TwindosContainer1DetergentActive?.PossibleValuesLocalizationKeys
                    ?.FirstOrDefault(x => x.Key == canister1Detergent).Value?.Localize();
                // Lifted nullable equality makes two missing values compare equal. That canister
                // then counts as active, but its label is empty, so the getter returns an empty
                // string.
                var canIDoCanister1 = WasherDryerDetails?.TwindosContainer1DetergentActive?.Value == canister1Detergent;

                var canister2Detergent = WasherDryerDetails?.TwindosContainer2Detergent?.Value;
                var detergent2String = WasherDryerDetails?.TwindosContainer2DetergentActive?.PossibleValuesLocalizationKeys
                    ?.FirstOrDefault(x => x.Key == canister2Detergent).Value?.Localize();
                var canIDoCanister2 = WasherDryerDetails?.TwindosContainer2DetergentActive?.Value == canister2Detergent;

                // none of the canisters are currently active
                if (!canIDoCanister1 && !canIDoCanister2)
                {
                    return string.Empty;
                }

                // When both canisters are active, canister 1 wins.
                var detergentStringToUse = canIDoCanister1 ? detergent1String : detergent2String;
                if (string.IsNullOrEmpty(detergentStringToUse))
                    return string.Empty;
                
                return $"{"APP__TWINDOS".Localize()}: {detergentStringToUse} ";
            }
        }

        public string CapDose
        {
            get
            {
                // Returns empty unless cap dosing exists and IsVisible is exactly true; a null
                // IsVisible also hides it.
                if (WasherDryerDetails?.CapDosing == null ||
                    WasherDryerDetails?.CapDosing?.IsVisible != true)
                    return string.Empty;

                // The localization key is built by appending the value's string form to a fixed
                // prefix.
                return $"WA__WA_KAPSELDOSIERUNGENUM__{WasherDryerDetails.CapDosing.Value}".Localize();
            }
        }

        /// <summary>
        /// Recomputed on every read; see GetSelectedExtraOptionsLocalized.
        /// </summary>
        public string ExtrasSelectionLocalized => GetSelectedExtraOptionsLocalized();

        public string CurrentLoadLevel
        {
            get
            {
                // NoValue comes from the base class; otherwise the key suffix is the load level
                // value's string form.
                if (WasherDryerDetails?.LoadLevel == null)
                {
                    return NoValue;
                }

                return $"WA__WA_BELADUNGSANZEIGEENUM__{WasherDryerDetails.LoadLevel.Value}".Localize();
            }
        }

        public string Canister1Detergent
        {
            // This getter and the next have no null guards, so the details and the container
            // object must be loaded or the read throws.
            get => WasherDryerDetails.TwindosContainer1Detergent.LocalizationKey.Localize();
        }

        public string Canister2Detergent
        {
            get => WasherDryerDetails.TwindosContainer2Detergent.LocalizationKey.Localize();
        }

        // Combine Cartridge available states
        public bool CartridgesAvailable
        {
            // True if either cartridge reports inserted; an unknown inserted state counts as not
            // inserted.
            get
            {
                if (Cartridge1Plugged.GetValueOrDefault())
                {
                    return true;
                }
                return Cartridge2Plugged.GetValueOrDefault();
            }

        }

        // Cartridge 1

        public bool? Cartridge1Plugged => WasherDryerDetails?.ContainerOne.IsInserted?.Value;

        public string Cartridge1Text
        {
            get
            {
                // The configured-detergent check comes first, so a cartridge with no detergent set
                // shows NoValue even when it is removed.
                if (WasherDryerDetails?.TwindosContainer1Detergent?.Value == null)
                {
                    return NoValue;
                }

                // A null inserted state also shows the removed message.
                if (!Cartridge1Plugged.GetValueOrDefault())
                {
                    return "WA__WA_TWINDOS_CONTAINER_REMOVED__INFO".Localize();
                }

                return WasherDryerDetails.TwindosContainer1Detergent.LocalizationKey.Localize();
            }
        }

        /// <summary>
        /// Returns 0 when the details are missing or the inserted state is unknown or false;
        /// otherwise the container fill level is rounded up.
        /// </summary>
        public int Cartridge1FillingLevel
        {
            get
            {
                // Round up because 87% shoud be 90% according to designer
                if (WasherDryerDetails == null ||
                    !Cartridge1Plugged.HasValue ||
                    !Cartridge1Plugged.Value)
                {
                    return 0;
                }
                return WasherDryerDetails.ContainerOne.FillLevel.Value.RoundUpToDecimal();
            }
        }

        // Cartridge 2

        public bool? Cartridge2Plugged => WasherDryerDetails?.ContainerTwo.IsInserted?.Value;

        /// <summary>
        /// Same rules as Cartridge1Text, applied to container 2.
        /// </summary>
        public string Cartridge2Text
        {
            get
            {
                if (WasherDryerDetails?.TwindosContainer2Detergent?.Value == null)
                {
                    return NoValue;
                }

                if (!Cartridge2Plugged.GetValueOrDefault())
                {
                    return "WA__WA_TWINDOS_CONTAINER_REMOVED__INFO".Localize();
                }

                return WasherDryerDetails.TwindosContainer2Detergent.LocalizationKey.Localize();
            }
        }

        /// <summary>
        /// Same rules as Cartridge1FillingLevel, applied to ContainerTwo.
        /// </summary>
        public int Cartridge2FillingLevel
        {
            get
            {
                // Round up because 87% shoud be 90% according to designer
                if (WasherDryerDetails == null ||
                    !Cartridge2Plugged.HasValue ||
                    !Cartridge2Plugged.Value)
                {
                    return 0;
                }
                return WasherDryerDetails.ContainerTwo.FillLevel.Value.RoundUpToDecimal();
            }
        }

        /// <summary>
        /// Shows NoValue when the washing/drying mode is missing, otherwise the mode's localized
        /// label.
        /// </summary>
        public string CurrentProgramModeWashingDryingLocalized
        {
            get
            {
                if (WasherDryerDetails?.ProgramModeWashingDrying == null)
                {
                    return NoValue;
                }

                return WasherDryerDetails.ProgramModeWashingDrying.LocalizationKey.Localize();
            }
        }

        public string SelectedTemperature
        {
            get
            {
                if (WasherDryerDetails?.Temperature == null)
                {
                    return NoValue;
                }

                // FactorizedValue is cast to float. A positive value is formatted as Celsius; zero
                // or below shows the cold text, so 0 never reads as "0 °".
                var temperature = (float)WasherDryerDetails.Temperature.FactorizedValue;
                if (0 < temperature)
                {
                    return TemperatureConverter.CelsiusToLocalizedString(temperature);
                }

                return "WA__WA_TEMPERATURENUM__0".Localize();
            }
        }

        /// <summary>
        /// Same NoValue-or-label pattern, for the drying step set.
        /// </summary>
        public string CurrentDryingStepSetLocalized
        {
            get
            {
                if (WasherDryerDetails?.DryingStepSet == null)
                {
                    return NoValue;
                }

                return WasherDryerDetails.DryingStepSet.LocalizationKey.Localize();
            }
        }

        public string SelectedSpinningSpeed
        {
            get
            {
                if (WasherDryerDetails?.SpinningSpeed == null)
                {
                    return NoValue;
                }

                // Unlike the possible-speeds list, the raw value is formatted without an int cast.
                return $"{WasherDryerDetails.SpinningSpeed.Value} {"APP__WA_DREHZAHL_EINHEIT".Localize()}";
            }
        }

        /// <summary>
        /// Checks the state in the extended details first and Device.DeviceState second. A positive
        /// start duration gives now plus that duration; otherwise the localized start-now text is
        /// shown.
        /// </summary>
        public string StartTimeLocalized
        {
            get
            {
                TimeSpan startTime;

                if ((DeviceDetails?.State != null))
                {
                    if (StatusEnum.PROGRAMMED_WAITING_TO_START == DeviceDetails.State.Value)
                    {
                        // The stored StartTime is a delay, so the current time of day is added: a
                        // delay of 1:30 at 14:00 shows 15:30.
                        startTime = DeviceDetails.StartTime.Value;
                        startTime = startTime.Add(DateTime.Now.TimeOfDay);

                        return startTime.ToString(TimeFormat);
                    }

                    // In the programmed state the remaining time is shown in the start slot.
                    if (StatusEnum.PROGRAMMED == DeviceDetails.State.Value)
                    {
                        startTime = DeviceDetails.RemainingTime.Value;
                        return startTime.ToString(TimeFormat);
                    }
                }

                // Without a device the current time is shown.
                if (Device == null)
                {
                    startTime = DateTime.Now.TimeOfDay;
                    return startTime.ToString(TimeFormat);
                }

                if (StatusEnum.PROGRAMMED_WAITING_TO_START == Device.DeviceState.Status)
                {
                    startTime = (Device.DeviceState.StartTime());
                    return startTime.ToString(TimeFormat);
                }

                if (StatusEnum.PROGRAMMED == Device.DeviceState.Status)
                {
                    startTime = Device.DeviceState.RemainingTime;
                    return startTime.ToString(TimeFormat);
                }

                startTime = (Device.DeviceState.StartDuration);
                if (startTime.TotalMinutes > 0)
                {
                    startTime = DateTime.Now.TimeOfDay + Device.DeviceState.StartDuration;
                    return startTime.ToString(TimeFormat);
                }

                return "APP__START_NOW".Localize();
            }
        }

        /// <summary>
        /// Same branches and order as StartTimeLocalized, except the last case returns now plus the
        /// duration even when it is zero, which is the current time.
        /// </summary>
        public TimeSpan StartTime
        {
            get
            {
                if ((DeviceDetails?.State != null))
                {
                    if (StatusEnum.PROGRAMMED_WAITING_TO_START == DeviceDetails.State.Value)
                    {
                        var relativeStartTime = DeviceDetails.StartTime.Value;
                        return relativeStartTime.Add(DateTime.Now.TimeOfDay);
                    }

                    if (StatusEnum.PROGRAMMED == DeviceDetails.State.Value)
                    {
                        return DeviceDetails.RemainingTime.Value;
                    }
                }

                if (Device == null)
                {
                    return DateTime.Now.TimeOfDay;
                }

                if (StatusEnum.PROGRAMMED_WAITING_TO_START == Device.DeviceState.Status)
                {
                    return (Device.DeviceState.StartTime());
                }

                if (StatusEnum.PROGRAMMED == Device.DeviceState.Status)
                {
                    return Device.DeviceState.RemainingTime;
                }

                return DateTime.Now.TimeOfDay + Device.DeviceState.StartDuration;
            }
        }

        public string EndTimeLocalized
        {
            get
            {
                // The nullable result only tests whether a device and an end time exist; the text
                // comes from EndTime, which may take a different branch.
                var endTime = Device?.DeviceState.EndTime();
                if (endTime == null)
                {
                    return NoValue;
                }

                return EndTime.ToString(TimeFormat);
            }
        }

        /// <summary>
        /// No day wrap is applied, so at 23:00 a computed end of 2:00 later is 25:00, a span over
        /// one day.
        /// </summary>
        public TimeSpan EndTime
        {
            get
            {
                if (Device == null)
                {
                    return DateTime.Now.TimeOfDay;
                }

                // While waiting to start, the device-state end time is used as is.
                if (StatusEnum.PROGRAMMED_WAITING_TO_START == Device.DeviceState.Status)
                {
                    return Device.DeviceState.EndTime();
                }

                // Outside the programmed state, and only when the details show both remaining and
                // start time, the end is computed locally.
                if ((Device.DeviceState.Status != StatusEnum.PROGRAMMED) 
                    && (DeviceDetails != null) 
                    && DeviceDetails.RemainingTime.IsVisible && DeviceDetails.StartTime.IsVisible)
                {
                    var remainingTime = DeviceDetails.RemainingTime.Value;
                    var startTime = DeviceDetails.StartTime.Value;
                    var now = DateTime.Now.TimeOfDay;

                    // The end is remaining + delay + now: 2:00 remaining, a 0:30 delay and 10:00
                    // now give 12:30.
                    var absoluteComplete = remainingTime.Add(startTime).Add(now);
                    return absoluteComplete;
                }

                // Every other case, including the programmed state, uses the device-state end
                // time.
                return Device.DeviceState.EndTime();
            }
        }

        /// <summary>
        /// Precedence: a positive program id in the details, using its localization key when
        /// present, else the id translation; then a mocked device; then a positive state id; else
        /// the selection prompt.
        /// </summary>
        public virtual string SelectedProgramLocalized
        {
            get
            {
                if ((DeviceDetails?.ProgramId != null) && (DeviceDetails.ProgramId.Value > 0))
                {
                    var programID = (int)DeviceDetails.ProgramId.Value;

                    if (string.IsNullOrEmpty(DeviceDetails.ProgramId.LocalizationKey))
                        return GetProgramIdTranslation(programID);
                    return DeviceDetails.ProgramId.LocalizationKey.Localize();
                }

                // A mocked device is translated even when its state program id is zero.
                if (Device is MockedDevice)
                {
                    return GetProgramIdTranslation(Device.DeviceState.ProgramId);
                }

                if (Device?.DeviceState?.ProgramId > 0)
                {
                    return GetProgramIdTranslation(Device.DeviceState.ProgramId);
                }

                return "APP__BITTE_WAEHLEN".Localize();
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The ?. covers the whole chain, so missing details give an empty list rather than null.
        /// Only extras whose Value is true are kept, each as its localized label.
        /// </summary>
        private List<string> GetSelectedStainExtras()
        {
            return WasherDryerDetails
                ?.GetStainExtras()
                .Where((item) => item.Value)
                .Select((item) => item.LabelLocalizationKey.Localize())
                .ToList() ?? new List<string>();
        }

        /// <summary>
        /// Missing details give NoValue. Selected program extras are joined with ", ", and the
        /// manager option's label is appended when it is visible. Extras A and B with option C give
        /// "A, B, C"; no extras give "C"; nothing selected with the option hidden gives an empty
        /// string.
        /// </summary>
        private string GetSelectedExtraOptionsLocalized()
        {
            if (WasherDryerDetails == null)
            {
                return NoValue;
            }

            var selectedValues = WasherDryerDetails
                .GetProgramExtras()
                .Where((item) => item.Value)
                .Select((item) => item.LabelLocalizationKey.Localize()).ToList();

            var result = string.Join(", ", selectedValues);
            if (WasherDryerDetails != null && WasherDryerDetails.ProgrammManagerOption.IsVisible)
            {
                string optionString = string.Empty;
                // if there was already a value, add a comma
                if (!string.IsNullOrEmpty(result))
                    optionString += ", ";
                optionString += WasherDryerDetails.ProgrammManagerOption.GetLocalizationKey().Localize();
                result += optionString;
            }

            return result;

        }
        #endregion

        #region Overrides of WashingDeviceBaseViewModel

        /// <summary>
        /// The order matters: the details are assigned first, so the cartridge getters below read
        /// the freshly fetched data. Their values are captured and passed to a new fill-level view
        /// model on every refresh. Device must be non-null here for FabricationNumber.
        /// </summary>
        protected override async Task UpdateAppSpecAsync()
        {
            WasherDryerDetails = await Connection.GetExtendedDetailsAsync<WasherDryer>();

            var capacityOne = Cartridge1FillingLevel;
            var capacityTwo = Cartridge2FillingLevel;
            // Like the getters, a missing inserted state counts as not present.
            bool cartridgeOnePresent = Cartridge1Plugged.GetValueOrDefault();
            bool cartridgeTwoPresent = Cartridge2Plugged.GetValueOrDefault();

            var stringOne = Cartridge1Text;
            var stringTwo = Cartridge2Text;

            // The demo setting is read from the global settings on each update, so switching it
            // takes effect at the next refresh.
            if (Torrito.Application.Base.GlobalAppContext.Instance.SettingsService.ShowDemoMode)
            {
                TwinDosFillLevelViewModel = new TwinDosDemoFillLevelViewModel(MainThreadDispatcher, RestClient, Device.FabricationNumber, capacityOne, capacityTwo,
                            cartridgeOnePresent,
                            cartridgeTwoPresent,
                            stringOne,
                            stringTwo);
            }
            else
            {
                TwinDosFillLevelViewModel = new TwinDosFillLevelViewModel(MainThreadDispatcher, RestClient, Device.FabricationNumber, capacityOne, capacityTwo,
                    cartridgeOnePresent,
                    cartridgeTwoPresent,
                    stringOne,
                    stringTwo);
            }
        }

        /// <summary>
        /// True only when a product list exists, the canister has a configured detergent, and some
        /// product's access type, cast to int?, equals it. d?. skips null entries, and == true
        /// turns the nullable result into false.
        /// </summary>
        public bool CartridgeOneIsAvailableInShop()
        {
            var detergentTypeOne = WasherDryerDetails?.TwindosContainer1Detergent?.Value;
            return (Device?.ProductList != null) && detergentTypeOne != null &&
                   Device?.ProductList.Any(d => (int?)d?.AccessType == detergentTypeOne) == true;
        }

        /// <summary>
        /// Same test as CartridgeOneIsAvailableInShop, applied to canister 2's detergent.
        /// </summary>
        public bool CartridgeTwoIsAvailableInShop()
        {
            var detergentTypeTwo = WasherDryerDetails?.TwindosContainer2Detergent?.Value;
            return (Device?.ProductList != null) && detergentTypeTwo != null &&
                   Device?.ProductList.Any(d => (int?)d?.AccessType == detergentTypeTwo) == true;
        }


        /// <summary>
        /// Overrides the base consumables update with an already completed task, so this view model
        /// does no consumables work.
        /// </summary>
        protected override Task UpdateConsumablesAsync()
        {
            return Task.FromResult(0);
        }

        #endregion

    }
}
