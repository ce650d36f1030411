using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutoStartCalendarFragments
{
    /// <summary>
    /// WeekplanOverviewFragment
    /// </summary>
    public class WeekplanOverviewFragment : BaseWeekplanOverviewFragment<WeekplanOverviewViewModel>
    {
        /// <summary>
        /// LayoutResource
        /// </summary>
        protected override int LayoutResource => Resource.Layout.g7000_weekplan_fragment;
    }
}
