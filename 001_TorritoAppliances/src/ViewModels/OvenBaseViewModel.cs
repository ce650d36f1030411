/*
 * Oven detail view model that exposes localized headers, program times, temperatures, program
 * name, grill and microwave settings, hint texts and section visibility for binding.
 * UpdateAppSpecAsync fetches the extended oven data and stores it in the base class's
 * DeviceDetails, and OvenDetails reads it back as an Oven. When those details or the device are
 * absent, most getters return NoValue, an empty string or the current time. Each time value is
 * recomputed from the current time of day on every read rather than cached. StopProgrammAsync
 * raises its own notification before sending the finish request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Torrito.Application.Base.Converters;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Telemetry;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels
{
    public class OvenBaseViewModel : DeviceDetailsViewModel
    {
        /// <summary>
        /// Property name raised by StopProgrammAsync before the finish action is sent.
        /// </summary>
        public const string StopProgrammPropertyChanged = "StopProgramm";

        public OvenBaseViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false)
        {
        }

        /// <summary>
        /// Each header calls Localize on every read, so it is looked up again each time it is
        /// bound.
        /// </summary>
        public string ProgramHeader { get { return "APP__PROGRAMM".Localize(); } }
        public string TimeHeader { get { return "APP__TIME__INFO".Localize(); } }
        public string Time1Header { get { return "APP__RESTZEIT".Localize(); } }
        public string Time2Header { get { return "APP__ENDE".Localize(); } }
        public string TemperatureSectionHeader { get { return "APP__OVEN__COOKING_CHAMBER_SECTION_TTITLE__INFO".Localize(); } }
        public string TargetTemperatureHeader { get { return "APP__OVEN__TARGET_TEMP__INFO".Localize(); } }
        public string CurrentTemperatureHeader { get { return "APP__OVEN__CURRENT_TEMP__INFO".Localize(); } }
        public string CoreTemperatureHeader { get { return "APP__OVEN__FOOD_PROBE_SECTION_TTITLE__INFO".Localize(); } }
        public string GrillStepTitle { get { return "APP__OVEN__GRILL_STAGE__INFO".Localize(); } }
        public string MicrowavePowerTitle { get { return "APP__OVEN__POWER_LEVEL__INFO".Localize(); } }

        protected override async Task UpdateAppSpecAsync()
        {
            // The result goes through the OvenDetails setter into DeviceDetails, so every
            // Oven-based getter below reads this fetched value.
            OvenDetails = await this.Connection.GetExtendedDetailsAsync<Oven>();
        }

        public Oven OvenDetails
        {
            // The "as" cast yields null when DeviceDetails holds some other device type, which
            // sends the getters to their fallbacks.
            get { return DeviceDetails as Oven; }
            private set { DeviceDetails = value; }
        }

        public string StartTimeTitle
        {
            get
            {
                if (this.Device == null)
                {
                    return "APP__PROGRAMMWAHL_START".Localize();
                }

                // Only RUNNING, PAUSE and UserAction switch the title to "remaining"; every other
                // status uses the start title.
                if (this.Device.DeviceState.Status == StatusEnum.RUNNING ||
                    this.Device.DeviceState.Status == StatusEnum.PAUSE ||
                    this.Device.DeviceState.Status == StatusEnum.UserAction)
                {
                    return "APP__TEMPCONTROL_REMAINING".Localize();
                }

                return "APP__PROGRAMMWAHL_START".Localize();
            }
        }

        public string EndTimeLocalized
        {
            get { return this.EndTime.ToString(TimeFormat); }
        }

        public string StartTimeLocalized
        {
            get
            {
                if (this.OvenDetails == null)
                {
                    return NoValue;
                }

                // With a delayed start this is the clock time the program will begin, e.g. now
                // 14:10 plus StartTime 1:30 gives 15:40; the sum is not wrapped at midnight.
                if (OvenDetails.StartTime.IsVisible)
                {
                    TimeSpan time = DateTime.Now.TimeOfDay;
                    time = time.Add(OvenDetails.StartTime.Value);
                    return time.ToString(TimeFormat);
                }

                // Without a delayed start the remaining duration is shown instead of a clock time,
                // under the title that StartTimeTitle picks.
                TimeSpan value = OvenDetails.RemainingTime.Value;
                return value.ToString(TimeFormat);
            }
        }

        public virtual async Task StopProgrammAsync()
        {
            // A new DeviceActionService is created per call from the shared RestClient.
            var service = new DeviceActionService(RestClient);

            // The notification is raised before the request is awaited, so listeners react even if
            // the action later throws.
            this.OnPropertyChanged(StopProgrammPropertyChanged);
            await service.ExecuteDeviceAction(Device, DeviceActionService.DeviceAction.FinishModeActive);
        }

        public TimeSpan EndTime
        {
            get
            {
                // Missing device or details make the end time equal to the current time of day.
                if (this.Device == null || this.OvenDetails == null)
                {
                    return DateTime.Now.TimeOfDay;
                }

                // Delayed start adds both the start delay and the program duration, e.g. 14:00 +
                // 1:00 + 0:45 = 15:45; otherwise only the remaining time is added.
                if (OvenDetails.StartTime.IsVisible)
                {
                    return DateTime.Now.TimeOfDay.Add(
                        OvenDetails.StartTime.Value + OvenDetails.Duration.Value);
                }

                return DateTime.Now.TimeOfDay.Add(OvenDetails.RemainingTime.Value);
            }
        }

        public string TargetTemperature
        {
            get
            {
                // The null-conditional chain gives null when the details or the field are missing;
                // a present value is treated as Celsius and formatted with zero decimals in the
                // user's unit.
                var temperature = OvenDetails?.TargetTemperatureOven?.FactorizedValue;
                if (temperature != null && temperature.HasValue)
                {
                    return TemperatureConverter.CelsiusToLocalizedString((float)temperature.Value, 0);
                }
                // The fallback keeps the unit symbol so the layout shows a placeholder followed by
                // the unit.
                return NoValue + TemperatureConverter.GetTemperatureUnit();
            }
        }

        public string CurrentTemperature
        {
            get
            {
                // Same pattern as TargetTemperature, reading the measured chamber temperature.
                var temperature = OvenDetails?.TemperatureOven?.FactorizedValue;
                if (temperature != null && temperature.HasValue)
                {
                    return TemperatureConverter.CelsiusToLocalizedString((float)temperature.Value, 0);
                }

                return NoValue + TemperatureConverter.GetTemperatureUnit();
            }
        }

        public string TargetCoreTemperature
        {
            get
            {
                // Same pattern, reading the food probe's target temperature.
                var temperature = OvenDetails?.TargetTemperatureCore?.FactorizedValue;
                if (temperature != null && temperature.HasValue)
                {
                    return TemperatureConverter.CelsiusToLocalizedString((float)temperature.Value, 0);
                }
                return NoValue + TemperatureConverter.GetTemperatureUnit();
            }
        }

        public string CoreTemperature
        {
            get
            {
                // Same pattern, reading the measured food probe temperature.
                var temperature = OvenDetails?.TemperatureCore?.FactorizedValue;
                if (temperature != null && temperature.HasValue)
                {
                    return TemperatureConverter.CelsiusToLocalizedString((float)temperature.Value, 0);
                }
                return NoValue + TemperatureConverter.GetTemperatureUnit();
            }
        }

        public string SelectedProgramm
        {
            get
            {
                // Detail data wins when its ProgramId is positive; a localization key from the
                // device is preferred, and the numeric id is translated only when that key is
                // empty.
                if (this.DeviceDetails?.ProgramId != null && this.DeviceDetails.ProgramId.Value > 0)
                {
                    int id = (int)this.DeviceDetails.ProgramId.Value;
                    if (string.IsNullOrEmpty(this.DeviceDetails.ProgramId.LocalizationKey))
                    {
                        return this.GetProgramIdTranslation(id);
                    }

                    return this.DeviceDetails.ProgramId.LocalizationKey.Localize();
                }

                // For a mocked device the state's program id is translated even when it is zero or
                // negative.
                if (this.Device != null && this.Device is MockedDevice)
                {
                    return this.GetProgramIdTranslation(this.Device.DeviceState.ProgramId);
                }

                // Real devices fall back to the state's program id only when it is positive;
                // otherwise the name is empty.
                if (this.Device?.DeviceState?.ProgramId > 0)
                {
                    return this.GetProgramIdTranslation(this.Device.DeviceState.ProgramId);
                }

                return string.Empty;
            }
        }

        public string GrillStep
        {
            get
            {
                // The grill stage number is shown as plain text without localization.
                if (this.OvenDetails?.GrillStep != null)
                {
                    return this.OvenDetails.GrillStep.Value.ToString();
                }

                return string.Empty;
            }
        }

        public string MicrowavePowerLevel
        {
            get
            {
                if (this.OvenDetails?.MicrowavePowerLevel != null)
                {
                    // The power level is shown via its localization key, not its raw value.
                    return this.OvenDetails.MicrowavePowerLevel.GetLocalizationKey().Localize();
                }

                return string.Empty;
            }
        }

        public string DurationLocalized
        {
            get
            {
                // The remaining time comes from DeviceState rather than OvenDetails; a missing
                // device or state yields an empty string.
                TimeSpan? duration = this.Device?.DeviceState?.RemainingTime;

                if (duration == null)
                {
                    return string.Empty;
                }

                return this.Device.DeviceState.RemainingTime.ToString(TimeFormat);
            }
        }

        public List<string> SignalInfoText
        {
            get
            {
                var results = new List<string>();

                if (OvenDetails == null)
                {
                    return results;
                }

                // Hints with a visible absolute day time get that time appended in the culture's
                // short time pattern; a visible hint without it is added alone.
                if (OvenDetails.Hints.IsVisible && OvenDetails.HintsAbsoluteDayTime.IsVisible)
                {
                    StringBuilder sb = new StringBuilder(OvenDetails.Hints.GetLocalizationKey().Localize());
                    sb.Append(" ");
                    sb.Append(OvenDetails.HintsAbsoluteDayTime.Value.ToString(DateTimeFormatInfo.CurrentInfo.ShortTimePattern));
                    results.Add(sb.ToString());
                }
                else if (OvenDetails.Hints.IsVisible)
                {
                    results.Add(OvenDetails.Hints.GetLocalizationKey().Localize());
                }
                // Info is localized with InfoValue as its argument, so the list holds zero, one or
                // two entries.
                if (OvenDetails.Info.IsVisible)
                {
                    results.Add(OvenDetails.Info.GetLocalizationKey().Localize(OvenDetails.InfoValue));
                }

                return results;
            }
        }

        /// <summary>
        /// The probe section shows when either the target or the measured core temperature field is
        /// visible.
        /// </summary>
        public bool CoreTemperatureVisible
        {
            get
            {
                return this.VisibleFields.Contains(Field.TargetCoreTemperature) ||
                       this.VisibleFields.Contains(Field.CoreTemperature);
            }
        }

        public bool CurrentTemperatureVisible
        {
            get
            {
                // The chamber section shows when either the target or the measured chamber
                // temperature field is visible.
                return this.VisibleFields.Contains(Field.TargetTemperature) ||
                       this.VisibleFields.Contains(Field.Temperature);
            }
        }

        public bool ProgramSectionVisible
        {
            get
            {
                // The program section shows for either a program or a mode field.
                return this.VisibleFields.Contains(Field.Program) || this.VisibleFields.Contains(Field.Mode);
            }
        }
    }
}
