/*
 * Hob detail screen for T14HobsViewModel; all behaviour comes from BaseHobsFragment, and the
 * factory's CreateFragment needs the parameterless constructor.
 */
using Torrito.Appliances.ViewModels.DeviceDetails.T14Hobs;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.BaseViews;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public class T14HobsFragment : BaseHobsFragment<T14HobsViewModel>
    {
        public T14HobsFragment(IViewModelLocatorService VMLocator) : base(VMLocator) { }

        public T14HobsFragment() : base()
        {
        }
    }
}
