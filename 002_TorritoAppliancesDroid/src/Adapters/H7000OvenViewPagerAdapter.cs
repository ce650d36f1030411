/*
 * Supplies the fragment for each tab of the H7000 oven detail pager; only the appliance tab view
 * model is handled, and its fragment gets the fabrication number passed at construction.
 */
using System;
using Android.Support.V4.App;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.H7000Oven.TabFragments;
using Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Adapters;

namespace Torrito.Appliances.Droid.Adapters
{
    public class H7000OvenViewPagerAdapter : BaseTabViewPagerAdapter
    {
        private readonly string _fabricationNumber;

        public H7000OvenViewPagerAdapter(FragmentManager fm, string fabricationNumber) : base(fm)
        {
            _fabricationNumber = fabricationNumber;
        }

        protected override Fragment CreateFragmentForTabViewModel(ITabViewModel tabViewModel)
        {
            if (tabViewModel is H7000ApplianceViewModel)
            {
                return H7000ApplianceFragment.CreateInstance(_fabricationNumber);
            }

            // Any other tab type throws, so a new oven tab needs its own branch here.
            throw new ArgumentException($"ViewModel {tabViewModel} is not supported. No Fragment implemented for ViewPager");
        }
    }
}
