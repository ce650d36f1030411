using Android.App;
using Android.OS;
using Android.Views;
using Torrito.Appliances.Droid.Fragments;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Interfaces;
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

        public AppliancesMainActivity() : base(null)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetUpDefaultLayout();
            SupportActionBar.Title = ModuleRegistry.Instance.GetEntry<AppliancesModule>()?.Title;
            if (SupportFragmentManager.FindFragmentByTag(ListFragmentTag) == null)
            {
                SupportFragmentManager.BeginTransaction().Replace(ContentFrameId, new DeviceListFragment(), ListFragmentTag).Commit();
            }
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

            transaction.AddToBackStack(null).Commit();
        }
    }
}
