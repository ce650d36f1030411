/*
 * Hosts the oven's tabs: TabViewModelList exposes the view model's tabs, and
 * CreateViewPagerAdapter builds an oven pager adapter over the child fragment manager, filled from
 * the base class's dictionary.
 */
using System.Collections.Generic;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Adapters;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.H7000Oven
{
    /// <summary>
    /// H7000OvenTabbedFragment
    /// </summary>
    public class H7000OvenTabbedFragment : BaseTabbedDeviceDetailsFragment<H7000OvenTabViewModel>
    {
        /// <summary>
        /// TabViewModelList
        /// </summary>
        protected override IList<ITabViewModel> TabViewModelList => ViewModel.TabViewModels;

        /// <summary>
        /// CreateViewPagerAdapter
        /// </summary>
        /// <returns></returns>
        protected override BaseTabViewPagerAdapter CreateViewPagerAdapter()
        {
            // Built with ChildFragmentManager, so the tab pages are nested fragments of this one.
            return new H7000OvenViewPagerAdapter(ChildFragmentManager, FabricationNumber)
            {
                TabViewModels = CreateTabViewModelsDictionary()
            };
        }
    }
}
