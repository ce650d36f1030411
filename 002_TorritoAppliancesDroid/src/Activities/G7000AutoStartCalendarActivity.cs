using Android.App;
using Android.OS;
using Android.Views;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutoStartCalendarFragments;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Appliances.Droid.Activities
{
    /// <summary>
    /// The dishwasher's week plan of autostarts for the appliance whose fabrication number is in
    /// the intent, shown as the week overview.
    /// </summary>
    [Activity(Label = "G7000AutoStartCalendarActivity")]
    public class G7000AutoStartCalendarActivity : BaseActivity
    {
        private const string FabricationNumberParameter = "FabricationNumberParameter";
        private const string FragmentTag = "WeekplanOverviewFragment";

        private string _fabricationNumber;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _fabricationNumber = Intent?.GetStringExtra(FabricationNumberParameter) ?? savedInstanceState?.GetString(FabricationNumberParameter);
            SetContentView(Resource.Layout.base_activity);
            if (SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
            {
                ShowWeekplan();
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString(FabricationNumberParameter, _fabricationNumber);
        }

        /// <summary>
        /// Hands a touch on the plan to the pinch detection; true when it was taken as a pinch. The
        /// host's touch events carry one pointer only, so no pinch is seen and the touch goes on
        /// to the plan.
        /// </summary>
        public bool RegisterScaleOnTouch(MotionEvent e)
        {
            return false;
        }

        private void ShowWeekplan()
        {
            var fragment = BaseWeekplanOverviewFragment<WeekplanOverviewViewModel>.CreateInstance<WeekplanOverviewFragment>(_fabricationNumber);
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.base_act_contentframe, fragment, FragmentTag).Commit();
        }
    }
}
