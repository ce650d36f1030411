/*
 * Represents one dish recommendation: a required dish name, an optional id, a cooking stage and
 * timer flags. When a duration is given, a localized timer title in minutes is built once at
 * construction. The two constructors differ only in whether Id is set.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using System;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public class TempControlRecommendationItemViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Underlying values are 0, 1 and 2 in declaration order.
        /// </summary>
        public enum CookingStage
        {
            One = 0,
            Two,
            Three
        }

        private bool _isTimerVisible = false;

        /// <summary>
        /// Used as a composite format string with the rounded minutes as argument 0, and localized
        /// again on each read.
        /// </summary>
        private string _minutesTranslation => "APP__TEMPCONTROL_CUSTOM_TIME_MIN".Localize();

        public string TempControlEditItemText => "APP__TEMPCONTROL_CUSTOM_EDIT".Localize();
        public string TempControlDeleteItemText => "APP__TEMPCONTROL_CUSTOM_DELETE".Localize();
        private TimeSpan? _duration { get; }

        public bool IsTimerVisible
        {
            get => _isTimerVisible;
            set
            {
                _isTimerVisible = value;
                RaisePropertyChanged(nameof(IsTimerVisible));
            }
        }
        public string Id { get; private set; }
        public string Dish { get; }
        public string TimerTitle { get; private set; }
        /// <summary>
        /// True exactly when a duration was passed; IsTimerVisible is a separate flag that callers
        /// set.
        /// </summary>
        public bool HasTimer => _duration.HasValue;

        public bool IsTimerEnabled { get; }
        public CookingStage CookingStageSetting { get;  }

        public TempControlRecommendationItemViewModel(string dish, TimeSpan? duration, CookingStage cookingStageSetting, 
            bool isTimerEnabled)
        {
            // Whitespace-only names are rejected with the same ArgumentNullException as null.
            Dish = string.IsNullOrWhiteSpace(dish) ? throw new ArgumentNullException(nameof(dish)) : dish;
            CookingStageSetting = cookingStageSetting;
            IsTimerEnabled = isTimerEnabled;
            _duration = duration;
            
            if (_duration != null)
            {
                CalculateTimer();
            }
        }

        public TempControlRecommendationItemViewModel(string id, string dish, TimeSpan? duration,
            CookingStage cookingStageSetting, bool isTimerEnabled)
        {
            Id = id;
            
            Dish = string.IsNullOrWhiteSpace(dish) ? throw new ArgumentNullException(nameof(dish)) : dish;
            CookingStageSetting = cookingStageSetting;
            IsTimerEnabled = isTimerEnabled;
            _duration = duration;

            if (_duration != null)
            {
                CalculateTimer();
            }
        }

        private void CalculateTimer()
        {
            // Rounds to one decimal using the default to-even midpoint rule; 570 s gives 9.5, 300
            // s gives 5 and 125 s gives 2.1, and the decimal separator follows the current culture
            // when formatted.
            var minutes = Math.Round(_duration.Value.TotalSeconds / 60.0, 1);
            TimerTitle = String.Format(_minutesTranslation, minutes);
        }
    }
}
