/*
 * Holds the state of a hob timer picker: hour, minute and second choices from fixed option arrays,
 * whether the timer may be started, and a preview of the clock time at which it would end.
 * IsStartTimerEnabled and TimerEndTime are computed from the three selections, so each selection
 * setter raises change notifications for both; without them, bound views would keep stale values.
 * The constructor sets every selection to the first option, which is zero.
 */
using System;
using System.Linq;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.HobsTimer
{
    public class HobsTimerViewModel : ViewModelBase
    {
        public static readonly string ModuleTitle = "APP__TEMPCONTROL_ALARM_TITLE".Localize();

        public static readonly string CancelText = "APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize();
        public string EndText => "APP__PROGRAMMWAHL_ENDE".Localize();
        public string StartTimerText => "APP__TEMPCONTROL_ALARM_SET".Localize();
        public string EndTimerText => "APP__TEMPCONTROL_ALARM_ABORT".Localize();
        public string RemainingText => "APP__TEMPCONTROL_REMAINING".Localize();

        /// <summary>
        /// Hours offers 0–9, Minutes 0–59 and Seconds quarter-minute steps; each getter builds a
        /// new array on every read.
        /// </summary>
        public int[] Hours => Enumerable.Range(0, 10).ToArray();
        public int[] Minutes => Enumerable.Range(0, 60).ToArray();
        public int[] Seconds => new[] { 0, 15, 30, 45 };

        /// <summary>
        /// Formats a fixed date-time in its own offset, so this always yields "00:40:30" whatever
        /// the current time.
        /// </summary>
        public string RemainingTimerText => new DateTimeOffset(1990, 10, 13, 0, 40, 30, TimeSpan.FromMinutes(3)).ToString("HH:mm:ss");

        private bool _isTimerAlreadyStarted;
        public bool IsTimerAlreadyStarted
        {
            get => _isTimerAlreadyStarted;
            set => SetProperty(ref _isTimerAlreadyStarted, value);
        }

        private int _selectedHour;
        public int SelectedHour
        {
            get
            {
                return _selectedHour;
            }
            set
            {
                // Dependents are notified only when SetProperty reports a real change, so
                // re-selecting the same value raises nothing extra.
                if (SetProperty(ref _selectedHour, value))
                {
                    OnPropertyChanged(nameof(IsStartTimerEnabled));
                    OnPropertyChanged(nameof(TimerEndTime));
                }
            }
        }

        private int _selectedMinute;
        public int SelectedMinute
        {
            get
            {
                return _selectedMinute;
            }
            set
            {
                if (SetProperty(ref _selectedMinute, value))
                {
                    OnPropertyChanged(nameof(IsStartTimerEnabled));
                    OnPropertyChanged(nameof(TimerEndTime));
                }
            }
        }

        private int _selectedSecond;
        public int SelectedSecond
        {
            get
            {
                return _selectedSecond;
            }
            set
            {
                if (SetProperty(ref _selectedSecond, value))
                {
                    OnPropertyChanged(nameof(IsStartTimerEnabled));
                    OnPropertyChanged(nameof(TimerEndTime));
                }
            }
        }

        /// <summary>
        /// True as soon as any part is non-zero; all three at zero means there is no duration to
        /// run.
        /// </summary>
        public bool IsStartTimerEnabled => SelectedHour > 0 || SelectedMinute > 0 || SelectedSecond > 0;

        public string TimerEndTime
        {
            get
            {
                // With a zero duration the preview shows "00:00" instead of the current clock
                // time.
                if (!IsStartTimerEnabled)
                {
                    return "00:00";
                }

                // Computed from Now on every read, so the shown time only refreshes when a
                // selection raises a notification. Example: at 14:50 with 1 h 15 min 30 s
                // selected, the end is 16:05:30, shown as "16:05" because seconds are dropped; at
                // 23:30 plus 1 h it wraps to "00:30".
                var now = DateTimeOffset.Now;
                var timeToEnd = new TimeSpan(SelectedHour, SelectedMinute, SelectedSecond);
                now = now.Add(timeToEnd);
                return now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Every array's first item is 0 and the fields already start at 0, so these assignments
        /// change nothing and raise no notifications.
        /// </summary>
        public HobsTimerViewModel() : base(null)
        {
            SelectedHour = Hours.FirstOrDefault();
            SelectedMinute = Minutes.FirstOrDefault();
            SelectedSecond = Seconds.FirstOrDefault();
        }
    }
}
