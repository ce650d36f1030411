/*
 * Serves tabs to a ViewPager: position 0 gets a recommendations fragment, position 1 a custom
 * fragment and any other position null, while Count is the number of tabs passed in.
 */
using Android.Support.V4.App;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
    public class TempControlPagerAdapter : FragmentStatePagerAdapter
    {
        int _numberOfTabs;
        TempControlRecommendationsFragment _recommendationsTab;
        TempControlCustomFragment _customTab;
        TempControlTabFragment _tabFragment;

        public TempControlRecommendationsFragment RecommendationTab => _recommendationsTab;
        public TempControlCustomFragment CustomTab => _customTab;

        public TempControlPagerAdapter(FragmentManager fragmentManager, int numberOfTabs) : base(fragmentManager)
        {
            _numberOfTabs = numberOfTabs;
            // Null unless the fragment in the popup container is a TempControlTabFragment.
            _tabFragment = fragmentManager.FindFragmentById(Resource.Id.popupcontainer) as TempControlTabFragment;
        }

        public override int Count
        {
            get
            {
                return _numberOfTabs;
            }
        }

        /// <summary>
        /// Each call creates a new fragment and overwrites the stored tab, so RecommendationTab and
        /// CustomTab return the latest one, or null before the pager first asks.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    _recommendationsTab = new TempControlRecommendationsFragment();
                    return _recommendationsTab;
                case 1:
                    _customTab = new TempControlCustomFragment();
                    return _customTab;

                default:
                    return null;
            }
        }
    }
}
