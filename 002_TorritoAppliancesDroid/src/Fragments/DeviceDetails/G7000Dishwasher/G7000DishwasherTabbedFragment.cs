/*
 * Hosts the dishwasher's tabs. The tab list comes from the view model, and the pager adapter is
 * created with the child fragment manager and the fabrication number, then given the base class's
 * tab view model dictionary.
 */
using System.Collections.Generic;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Adapters;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher {
    /// <summary>
    /// G7000DishwasherTabbedFragment
    /// </summary>
    public class G7000DishwasherTabbedFragment : BaseTabbedDeviceDetailsFragment<G7000DishwasherTabViewModel> {/// <summary>
                                                                                                               /// TabViewModelList
                                                                                                               /// </summary>
        protected override IList<ITabViewModel> TabViewModelList => ViewModel.TabViewModels;

        /// <summary>
        /// CreateViewPagerAdapter
        /// </summary>
        /// <returns></returns>
        protected override BaseTabViewPagerAdapter CreateViewPagerAdapter() {
            // ChildFragmentManager nests the tab fragments inside this fragment, so they follow
            // its lifecycle rather than the activity's.
            return new G7000DishwasherViewPagerAdapter(ChildFragmentManager, FabricationNumber) {
                TabViewModels = CreateTabViewModelsDictionary()
            };
        }
    }
}
