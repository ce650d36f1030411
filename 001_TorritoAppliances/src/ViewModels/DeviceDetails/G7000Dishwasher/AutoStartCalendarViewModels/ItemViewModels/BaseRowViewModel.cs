/*
 * Row view models for the weekly overview share one base that only records whether the week plan
 * is empty. The header row adds the localized captions for the morning, midday and evening
 * columns, plus the text shown when no timers exist.
 */
using Torrito.Core.ComponentModel;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels
{
    public abstract class BaseRowViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Fixed at construction; set from the overview's IsWeekPlanEmpty so every row can switch
        /// to its empty layout.
        /// </summary>
        public bool IsEmptyView { get; }
        protected BaseRowViewModel(bool isEmptyView)
        {
            IsEmptyView = isEmptyView;
        }
    }

    public class WeekdayHeaderRowViewModel : BaseRowViewModel
    {
        public string MorningText
        {
            get { return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__AUTOSTART2_TIME_OF_DAY_MORNING__INFO"); }
        }
        public string MiddayText
        {
            get { return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__AUTOSTART2_TIME_OF_DAY_MIDDAY__INFO"); }
        }
        public string EveningText
        {
            get { return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__AUTOSTART2_TIME_OF_DAY_EVENING__INFO"); }
        }

        public string EmptyText
        {
            // Caption for the empty case, meant to be shown instead of the column captions when
            // IsEmptyView is set.
            get { return Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize("APP__AUTOSTART2_NO_TIMERS__INFO"); }
        }

        public WeekdayHeaderRowViewModel(bool isEmptyView) : base(isEmptyView)
        {
        }
    }
}
