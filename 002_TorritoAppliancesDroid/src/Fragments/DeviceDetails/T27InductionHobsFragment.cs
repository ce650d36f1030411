/*
 * Induction hob detail screen for T27InductionHobsViewModel, built by the factory through its
 * parameterless constructor; every view and update comes from BaseHobsFragment.
 */
using Torrito.Appliances.ViewModels.DeviceDetails.T27InductionHobs;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.BaseViews;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public class T27InductionHobsFragment : BaseHobsFragment<T27InductionHobsViewModel>
    {
        public T27InductionHobsFragment(IViewModelLocatorService VMLocator) : base(VMLocator) { }

        public T27InductionHobsFragment() : base()
        {
        }
    }
}
