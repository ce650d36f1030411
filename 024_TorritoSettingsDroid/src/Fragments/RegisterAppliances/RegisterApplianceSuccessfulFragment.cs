using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.RegisterAppliances;

namespace Torrito.Settings.Droid.Fragments.RegisterAppliances
{
    /// <summary>
    /// Tells that the appliance is registered; goes back to the list for the next one while more
    /// wait, or back to the settings.
    /// </summary>
    public class RegisterApplianceSuccessfulFragment : SettingsBaseFragment<RegisterApplianceSuccessfulViewModel>
    {
        public static RegisterApplianceSuccessfulFragment CreateInstance(bool moreDevices)
        {
            var bundle = new Bundle();
            bundle.PutBoolean("MoreDevices", moreDevices);
            return new RegisterApplianceSuccessfulFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settings_registerappliances_successful_fragment, container, false);
            view.FindViewById<TextView>(Resource.Id.registerappliancesuccessful_info_textview).Text = ViewModel.SuccessfulRegistrationInfo;

            var footer = view.FindViewById<FooterNavigationControl>(Resource.Id.registerappliancesuccessful_footer);
            footer.LeftButtonName = ViewModel.BackToSettingsButtonText;
            footer.RightButtonName = ViewModel.RegisterAnotherButtonText;
            footer.IsRightButtonVisible = Arguments?.GetBoolean("MoreDevices") == true ? ViewStates.Visible : ViewStates.Gone;
            // Back to the list (for the next appliance) or all the way back to the settings.
            footer.RightButtonClicked += (sender, e) => FragmentManager.PopBackStack("register_appliance", Android.Support.V4.App.FragmentManager.PopBackStackInclusive);
            footer.LeftButtonClicked += (sender, e) => FragmentManager.PopBackStack("unregistered_appliances", Android.Support.V4.App.FragmentManager.PopBackStackInclusive);
            return view;
        }
    }
}
