/*
 * Tea variant of the CM7 drink pop-up that holds a tea timer selection of minutes and seconds. The
 * minute and second values are validated against fixed option arrays. The index properties map
 * picker positions onto those arrays and back, so views can bind either to values or to indices.
 * TimerActive keeps the timer toggle state.
 */
using System;
using System.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Appliances.Properties;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using TorritoAppSpec = Torrito.Core.Model.Model.Devices.AppSpec.AppSpec;
using Torrito.Telemetry;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public class CM7DrinkPopUpTeaViewModel : BaseCM7DrinkPopUpViewModel
    {
        #region !! Variables

        /// <summary>
        /// Defaults give a timer of 3 minutes and 0 seconds, matching picker indices 3 and 0.
        /// </summary>
        private int _selectedMinutes = 3;
        private bool _timerActive = true;
        private int _selectedSeconds;
        #endregion

        #region !! Properties
        public string LocalizedTeaTimerTitle => "APP__CM7_HEADLINE_TEATIMER__INFO".Localize();
        public string LocalizedApplyTitle => "APP__CM7_BUTTON_APPLY__INFO".Localize();
        public string LocalizedMinuteTitle => "APP__CM7_LABEL_MIN__INFO".Localize();
        public string LocalizedSecondTitle => "APP__CM7_LABEL_SEC__INFO".Localize();

        /// <summary>
        /// Both arrays are rebuilt on every read: Minutes holds 0 to 59, Seconds holds the twelve
        /// multiples of five from 0 to 55.
        /// </summary>
        public int[] Minutes => Enumerable.Range(0, 60).ToArray();
        public int[] Seconds => new[] { 0, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55 };

        /// <summary>
        /// Only values present in Seconds are accepted; for example 15 is stored, while 7 throws
        /// ArgumentException listing the allowed values.
        /// </summary>
        public int SelectedSeconds
        {
            get { return this._selectedSeconds; }
            set {
                if (Seconds.Contains(value)) {
                    this.SetProperty(ref this._selectedSeconds, value);
                 } else {
                    throw new ArgumentException($"Value {value} is not valid: {string.Join(",", Seconds)} .");
                }
             }
         }

        /// <summary>
        /// Accepts 0 to 59 and throws ArgumentException for anything else, such as 60 or -1.
        /// </summary>
        public int SelectedMinutes
        {
            get { return this._selectedMinutes; }
            set
            {
                if (Minutes.Contains(value))
                {
                    this.SetProperty(ref this._selectedMinutes, value);
                }
                else
                {
                    throw new ArgumentException($"Value {value} is not valid: {string.Join(",", Minutes)} .");
                }
            }

        }

        /// <summary>
        /// Index view of SelectedSeconds: setting 3 stores Seconds[3] = 15 through the validating
        /// setter, and reading it back gives 3. Indices outside 0 to 11 throw
        /// IndexOutOfRangeException.
        /// </summary>
        public int SelectionIndexForSeconds
        {
            get { return Array.IndexOf(Seconds, SelectedSeconds); }
            set
            {
                if (value < Seconds.Length && value >= 0)
                {
                    SelectedSeconds = Seconds[value];
                }
                else
                {
                    throw new IndexOutOfRangeException($"Value {value} is out of range: 0 - {Seconds.Length - 1} .");
                }
            }
        }
        
        /// <summary>
        /// Same mapping for minutes, where index and value are equal because Minutes starts at 0
        /// with step 1; valid indices are 0 to 59.
        /// </summary>
        public int SelectionIndexForMinutes
        {
            get { return Array.IndexOf(Minutes, SelectedMinutes); }
            set
            {
                if (value < Minutes.Length && value >= 0)
                {
                    SelectedMinutes = Minutes[value];
                }
                else
                {
                    throw new IndexOutOfRangeException($"Value {value} is out of range: 0 - {Minutes.Length - 1} .");
                }
            }
        }


        
        public string timerStringValue { get { return ""; } }

        public bool TimerActive
        {
            get
            {
                return this._timerActive;
            }
            set
            {
                this.SetProperty(ref this._timerActive, value);
            }
        }
        public bool SupportsTeaTimer => false;
        #endregion

        #region !! Construction
        public CM7DrinkPopUpTeaViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, IToastService toastService)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
        {
        }
        #endregion

        #region !! Methods
        /// <summary>
        /// Writes the backing field directly, so unlike the TimerActive setter it raises no
        /// property-changed notification.
        /// </summary>
        public void OnTimerToggleChanged(Boolean toggleValue)
        {
            this._timerActive = toggleValue;
        }
        public void OnTimerValueChanged(double timerValue)
        {
        }
        #endregion
    }
}
