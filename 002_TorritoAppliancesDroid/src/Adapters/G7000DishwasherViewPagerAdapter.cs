/*
 * Maps each G7000 dishwasher tab view model to the fragment that shows it, for a tab pager whose
 * base class asks for one fragment per tab. Every fragment gets the same fabrication number
 * captured at construction.
 */
using System;
using Android.Support.V4.App;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Adapters;

namespace Torrito.Appliances.Droid.Adapters
{
    public class G7000DishwasherViewPagerAdapter : BaseTabViewPagerAdapter
    {
        private readonly string _fabricationNumber;

        public G7000DishwasherViewPagerAdapter(FragmentManager fm, string fabricationNumber) : base(fm)
        {
            _fabricationNumber = fabricationNumber;
        }

        protected override Fragment CreateFragmentForTabViewModel(ITabViewModel tabViewModel)
        {
            if (tabViewModel is G7000ApplianceViewModel)
            {
                return G7000ApplianceFragment.CreateInstance(_fabricationNumber);
            }

            if (tabViewModel is G7000AutostartViewModel)
            {
                return G7000AutoStartFragment.CreateInstance(_fabricationNumber);
            }

            // The status tab is shown by the consumables fragment.
            if (tabViewModel is G7000StatusViewModel)
            {
                return G7000ConsumablesFragment.CreateInstance(_fabricationNumber);
            }

            // Any other tab view model type throws here, so a new tab needs its own branch.
            throw new ArgumentException($"ViewModel {tabViewModel} is not supported. No Fragment implemented for ViewPager");
        }
    }
}
