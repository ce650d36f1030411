/*
 * View model for hob (cooktop) detail screens. It fetches the Hob extended details through the
 * connection and stores them as DeviceDetails. From those details it derives the timer end time,
 * time left, ventilation step and cook-zone texts, along with fixed localized labels. When no Hob
 * details are loaded, each derived value falls back to zero, 0 or an empty list.
 */
using System;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model;
using Torrito.Telemetry;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Localization;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Logging;
using System.Threading.Tasks;

namespace Torrito.Appliances.ViewModels.DeviceDetails.Tx
{
    public class HobsBaseViewModel : DeviceDetailsViewModel
    {
        public string ExtrasHeader { get { return "APP__TEMPCONTROL_EXTRAS".Localize(); } }

        public string TempControl { get { return "APP__TEMPCONTROL_TEMPCONTROL".Localize(); } }

        public string MinuteMinder { get { return "APP__TEMPCONTROL_MINUTEMINDER".Localize(); } }

        public string MinuteMinderEnd { get { return "APP__TEMPCONTROL_MINUTEMINDER_END".Localize(); } }

        public string MinuteMinderRemaining { get { return "APP__TEMPCONTROL_MINUTEMINDER_REMAINING".Localize(); } }

        public string CookZonesHeader { get { return "APP__COOKTOP_SECTION_HEADER__INFO".Localize(); } }

        public string CookZoneTitle { get { return "APP__COOKTOP_TITLE__INFO".Localize(); } }

        public string SectionHeaderTime { get { return "APP__COOKTOP_MINUTEREMINDER_TITLE__INFO".Localize(); } }

        public string TimeLeftTitle { get { return "APP__RESTZEIT".Localize(); } }

        public string TimeEndTitle { get { return "APP__ENDE".Localize(); } }

        public string VentilationStepHeader { get { return "APP__HOOD_SECTION_TITLE_POWERSTAGE__INFO".Localize(); } }

        public HobsBaseViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false)
        {
        }

        /// <summary>
        /// Fetches the Hob details and stores them through HobDetails, which writes them into the
        /// shared DeviceDetails.
        /// </summary>
        protected override async Task UpdateAppSpecAsync()
        {
            this.HobDetails = await this.Connection.GetExtendedDetailsAsync<Hob>();
        }

        /// <summary>
        /// Typed view over DeviceDetails; null when nothing is loaded or the details are of another
        /// type.
        /// </summary>
        public Hob HobDetails
        {
            get
            {
                return this.DeviceDetails as Hob;
            }
            private set
            {
                this.DeviceDetails = value;
            }
        }

        /// <summary>
        /// A timer of zero shows as zero, not as the current time. Otherwise the end time is now
        /// plus the timer: at 12:10 with 0:20 left it shows 12:30.
        /// </summary>
        public string EndTimeLocalized
        {
            get
            {
                return this.HobDetails == null
                            ? TimeSpan.Zero.ToString(TimeFormat)
                            : (this.HobDetails.HobTimer.Value != TimeSpan.Zero ? DateTime.Now.TimeOfDay.Add(this.HobDetails.HobTimer.Value) : TimeSpan.Zero).ToString(TimeFormat);
            }
        }

        public string TimeLeftLocalized
        {
            get
            {
                // Shows the timer's remaining value, or zero in TimeFormat when no details are
                // loaded.
                return this.HobDetails?.HobTimer.Value.ToString(TimeFormat) ?? TimeSpan.Zero.ToString(TimeFormat);
            }
        }

        public int VentilationStep
        {
            get
            {
                // 0 when the details or the ventilation step are missing.
                return this.HobDetails?.VentilationStep?.Value ?? 0;
            }
        }

        /// <summary>
        /// Builds one text per visible cook plate: the localized label, followed by the current
        /// value when there is one. For example, a label "Zone" with value 3 becomes "Zone 3", and
        /// a plate with no value shows only the label.
        /// </summary>
        public List<string> GetCookZonesLocalized()
        {
            return this.HobDetails?.GetVisibleCookPlates()
                    .Select(x =>
                    {
                        var localizedLabel = x.GetLocalizationKeyForValue().Localize();
                        var currentValue = x.GetCurrentValue();
                        if (currentValue.HasValue)
                        {
                            return string.Format("{0} {1}", localizedLabel, currentValue);
                        }
                        return localizedLabel;
                    })
                    .ToList() ?? new List<string>();
        }
    }
}
