namespace Torrito.Appliances.Extensions
{
    using System;
    using Torrito.Application.Base.StringLocalizationExtensions;

    /// <summary>
    /// Contains extension methods for DayOfWeek enum type.
    /// </summary>
    public static class DayOfWeekExtension
    {
        /// <summary>
        /// Gets two letter abbreviation of the given week day as translated into currently-set localization.
        /// </summary>
        /// <param name="weekday">The week day.</param>
        /// <returns>Two letter abbreviation as translated.</returns>
        /// <exception cref="ArgumentException">Thrown if given week day is not valid.</exception>
        public static string GetDayOfWeekTranslation(this DayOfWeek weekday)
        {
            // Each day is translated when the method is called, so the result follows the
            // localization active at that moment.
            switch (weekday)
            {
                case DayOfWeek.Monday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_MO__INFO".Localize();
                case DayOfWeek.Tuesday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_TU__INFO".Localize();
                case DayOfWeek.Wednesday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_WE__INFO".Localize();
                case DayOfWeek.Thursday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_TH__INFO".Localize();
                case DayOfWeek.Friday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_FR__INFO".Localize();
                case DayOfWeek.Saturday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_SA__INFO".Localize();
                case DayOfWeek.Sunday:
                    return "APP__AUTOSTART2_TEXT_TOOLTIP_DAY_OF_THE_WEEK_SU__INFO".Localize();
            }

            // This is reached only for values outside the seven defined days, for example
            // (DayOfWeek)7 cast from an integer.
            throw new ArgumentException($"Can not translate WeekDay {weekday}");
        }
    }
}
