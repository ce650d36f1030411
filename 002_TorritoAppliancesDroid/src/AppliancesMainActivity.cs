/*
 * Shows the device list and lays appliance details over it. The activity remembers which device
 * repository the list was built from, and rebuilds the list in OnResume or when returning to it if
 * GlobalAppContext now holds another repository. Details are added on top of the list on the back
 * stack, so popping that stack uncovers the list again.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Torrito.Appliances.Droid.Fragments;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// The appliances module's screen: the device list, and over it the details of the appliance
    /// the user taps (Back returns to the list).
    /// </summary>
    [Activity(Label = "AppliancesMainActivity")]
    public class AppliancesMainActivity : BaseDrawerActivity<ViewModelBase>, IDetailsNavigator
    {
        public const string ListFragmentTag = "DeviceList";
        public const string DetailsFragmentTag = "DeviceDetails";

        /// <summary>The device repository that the shown list reads.</summary>
        private IDeviceRepository _listRepository;

        public AppliancesMainActivity() : base(null)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetUpDefaultLayout();
            SupportActionBar.Title = ModuleRegistry.Instance.GetEntry<AppliancesModule>()?.Title;
            // After recreation the fragment manager restores the tagged list, so this check keeps
            // a second one from being added. _listRepository still starts null, though, so
            // OnResume rebuilds the list unless the repository is null too.
            if (SupportFragmentManager.FindFragmentByTag(ListFragmentTag) == null)
            {
                ShowDeviceList();
            }
        }

        /// <summary>The list is made again when the app switched between the demo appliances and the cloud's meanwhile.</summary>
        protected override void OnResume()
        {
            base.OnResume();
            // Compares references, so only a switch to another repository object causes a rebuild.
            if (_listRepository != GlobalAppContext.Instance.DeviceRepository)
            {
                ShowDeviceList();
            }
        }

        /// <summary>Back to the device list, over which the details are.</summary>
        protected override void ShowAppliancesList()
        {
            // A null name with the inclusive flag pops every back stack entry at once,
            // synchronously, so all details are gone before the repository check.
            SupportFragmentManager.PopBackStackImmediate(null, Android.Support.V4.App.FragmentManager.PopBackStackInclusive);
            if (_listRepository != GlobalAppContext.Instance.DeviceRepository)
            {
                ShowDeviceList();
            }
        }

        private void ShowDeviceList()
        {
            // Recorded before the replace so that later checks compare against the repository this
            // list reads.
            _listRepository = GlobalAppContext.Instance.DeviceRepository;
            SupportFragmentManager.BeginTransaction().Replace(ContentFrameId, new DeviceListFragment(), ListFragmentTag).Commit();
        }

        public void GoToDetails(DeviceTypeEnum deviceType, string fabricationNumber, TargetState targetState, View transitionElement = null)
        {
            NavigateToDetailFragment(DeviceDetailsFragment.CreateInstance(fabricationNumber, targetState));
        }

        public void NavigateToDetailFragment(Android.Support.V4.App.Fragment detailsFragment, bool useTag = true)
        {
            if (detailsFragment == null)
            {
                return;
            }

            var transaction = SupportFragmentManager.BeginTransaction();
            if (useTag)
            {
                transaction.Add(ContentFrameId, detailsFragment, DetailsFragmentTag);
            }
            else
            {
                transaction.Add(ContentFrameId, detailsFragment);
            }

            // Each details fragment becomes one back stack entry: Back removes only the top one,
            // while ShowAppliancesList clears them all.
            transaction.AddToBackStack(null).Commit();
        }
    }
}
