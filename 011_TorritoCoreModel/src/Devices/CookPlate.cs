/*
 * Models one hob cooking zone as a set of DomainProperty values, each with its own visibility.
 * GetLocalizationKeyForValue and GetCurrentValue read those flags in a fixed priority to pick a
 * status text key and a number to show. StopAndGoActiv is pushed in by Hob's StopAndGo setter and
 * overrides both methods whenever any active setting is visible.
 */
using System;

namespace Torrito.Core.Model.Devices
{
    public class CookPlate
    {
        /// <summary>
        /// Multiplier applied to PowerLevel.Value in GetCurrentValue before the result is truncated
        /// to int.
        /// </summary>
        private const float HalfStepFactor = 0.5f;

        /// <summary>
        /// Creates each property up front, so the methods can read IsVisible and Value without null
        /// checks.
        /// </summary>
        public CookPlate()
        {
            HasTempControl = new DomainProperty<bool>();
            TempControlSetting = new DomainProperty<int>();
            PowerLevel = new DomainProperty<int>();
            BoosterLevel = new DomainProperty<int>();
            TimerRemaining = new DomainProperty<TimeSpan>();
            TimerElapsed = new DomainProperty<TimeSpan>();
            RemainingHeat = new DomainProperty<int>();
            SimmernActive = new DomainProperty<bool>();
            Coupled = new DomainProperty<bool>();
            ExtensionActive = new DomainProperty<bool>();
            Extension2Active = new DomainProperty<bool>();
            KeepWarm = new DomainProperty<bool>();
        }

        public DomainProperty<bool> HasTempControl { get; set; }

        public DomainProperty<int> TempControlSetting { get; set; }

        public DomainProperty<int> PowerLevel { get; set; }

        public DomainProperty<int> BoosterLevel { get; set; }

        public DomainProperty<TimeSpan> TimerRemaining { get; set; }

        public DomainProperty<TimeSpan> TimerElapsed { get; set; }

        public DomainProperty<int> RemainingHeat { get; set; }

        public DomainProperty<bool> SimmernActive { get; set; }

        public DomainProperty<bool> Coupled { get; set; }

        public DomainProperty<bool> ExtensionActive { get; set; }

        public DomainProperty<bool> Extension2Active { get; set; }

        public DomainProperty<bool> KeepWarm { get; set; }

        public bool StopAndGoActiv { get; set; }

        /// <summary>
        /// Returns the first key that matches, in this order: stop-and-go, booster, keep warm,
        /// temperature control, simmering, a power level above zero, otherwise off. Example: with
        /// BoosterLevel and KeepWarm both visible, the booster key wins, and with only PowerLevel
        /// visible at 0 the result is off.
        /// </summary>
        public string GetLocalizationKeyForValue()
        {
            // Uses the same activity test as GetCurrentValue. When nothing is active,
            // StopAndGoActiv has no effect and the method falls through.
            if ((PowerLevel.IsVisible && PowerLevel.Value > 0) || BoosterLevel.IsVisible || KeepWarm.IsVisible || TempControlSetting.IsVisible || SimmernActive.IsVisible)
            {
                if (StopAndGoActiv)
                    return "APP__TEMPCONTROL_STATE_POWER_LEVEL";
            }

            if (BoosterLevel.IsVisible)
            {
                return "APP__TEMPCONTROL_STATE_BOOSTER";
            }
            if (KeepWarm.IsVisible)
            {
                return "APP__TEMPCONTROL_STATE_KEEP_WARM";
            }
            if (TempControlSetting.IsVisible)
            {
                return "APP__TEMPCONTROL_STATE_POWER_LEVEL_TEMPCONTROL";
            }
            if (SimmernActive.IsVisible)
            {
                return "APP__TEMPCONTROL_STATE_SIMMERING";
            }
            if (PowerLevel.IsVisible && PowerLevel.Value > 0)
            {
                return "APP__TEMPCONTROL_STATE_POWER_LEVEL";
            }
            return "APP__TEMPCONTROL_STATE_OFF";
        }

        /// <summary>
        /// Returns the number for the first visible setting in the order stop-and-go, booster,
        /// temperature control, power level. KeepWarm and SimmernActive have no number, so a zone
        /// showing only one of them, without stop-and-go, yields null.
        /// </summary>
        public int? GetCurrentValue()
        {
            if ((PowerLevel.IsVisible && PowerLevel.Value > 0) || BoosterLevel.IsVisible || KeepWarm.IsVisible || TempControlSetting.IsVisible || SimmernActive.IsVisible)
            {
                if (StopAndGoActiv)
                {
                    return 1;
                }
            }

            if (BoosterLevel.IsVisible)
            {
                return BoosterLevel.Value;
            }
            if (TempControlSetting.IsVisible)
            {
                return TempControlSetting.Value;
            }
            if (PowerLevel.IsVisible && PowerLevel.Value > 0)
            {
                // The cast truncates toward zero: PowerLevel 7 gives 3.5 and then 3, and
                // PowerLevel 1 gives 0.
                return ((int)(PowerLevel.Value * HalfStepFactor));
            }
            return null;
        }
        /// <summary>
        /// True when any of these ten properties is visible; HasTempControl and Coupled do not
        /// count.
        /// </summary>
        public bool IsCookPlateVisible => BoosterLevel.IsVisible ||
                                          SimmernActive.IsVisible ||
                                          KeepWarm.IsVisible ||
                                          TempControlSetting.IsVisible ||
                                          PowerLevel.IsVisible ||
                                          ExtensionActive.IsVisible ||
                                          Extension2Active.IsVisible ||
                                          RemainingHeat.IsVisible ||
                                          TimerRemaining.IsVisible ||
                                          TimerElapsed.IsVisible;
    }
}
