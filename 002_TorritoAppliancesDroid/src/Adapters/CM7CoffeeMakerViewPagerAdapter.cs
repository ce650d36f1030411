/*
 * Creates the coffee maker tab fragments for the base pager adapter, one per tab view model. The
 * drinks, beans and status view models each map to their own fragment. The drinks and status
 * fragments also receive the fabrication number from the constructor, while the beans fragment
 * does not.
 */
using System;
using Android.Support.V4.App;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.TabFragments;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;

namespace Torrito.Appliances.Droid.Adapters
{
    public class CM7CoffeeMakerViewPagerAdapter : BaseTabViewPagerAdapter
    {
        /// <summary>
        /// Passed on to the drinks and status fragments.
        /// </summary>
        private readonly string _fabricationNumber;

        public CM7CoffeeMakerViewPagerAdapter(FragmentManager fm, string fabricationNumber) : base(fm)
        {
            _fabricationNumber = fabricationNumber;
        }

        protected override Fragment CreateFragmentForTabViewModel(ITabViewModel tabViewModel)
        {
            if (tabViewModel is CM7DrinksViewModel drinksViewModel)
            {
                return CM7DrinksFragment.CreateInstance(drinksViewModel, _fabricationNumber);
            }

            if (tabViewModel is CM7BeansViewModel beansViewModel)
            {
                return CM7BeansFragment.CreateInstance(beansViewModel);
            }

            if (tabViewModel is CM7StatusViewModel statusViewModel)
            {
                return CM7StatusFragment.CreateInstance(statusViewModel, _fabricationNumber);
            }

            // Any other tab view model type has no fragment, so it fails here with the view model
            // in the message.
            throw new ArgumentException($"ViewModel {tabViewModel} is not supported. No Fragment implemented for ViewPager");
        }
    }
}
