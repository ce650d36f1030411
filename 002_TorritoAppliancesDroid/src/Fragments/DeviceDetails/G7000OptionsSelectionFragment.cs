/*
 * Runs a popup activity that hosts the G7000 dishwasher extras selection fragment. The view model
 * key passed in the starting intent is forwarded into the fragment's argument bundle, and the
 * fragment resolves its view model from that key. The fragment is only added if no fragment with
 * the same tag already exists.
 */
using Android.App;
using Android.OS;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Android.Widget;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    [Activity(Label = "G7000OptionsSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class G7000OptionsSelectionPopUp : ProgrammSelectionPopup<G7000DishWasherExtrasType>

    {
        const string FragmentTag = "G7000OptionsSelectionFragment";

        public G7000OptionsSelectionPopUp()
        {
            // Set before OnCreate, so the base class does not create a fragment itself and the
            // OnCreate below adds the extras fragment instead.
            this.IgnoreAutoFragmentCreation = true;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (this.Intent != null)
            {
                string viewmodelKey = this.Intent.GetStringExtra(ViewModelKey);

                // Without a key nothing is added, and the popup container stays empty.
                if (!string.IsNullOrEmpty(viewmodelKey))
                {
                    // After activity recreation the fragment manager restores the tagged fragment.
                    // The lookup stops a second copy from being added on top.
                    if (this.SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                    {
                        var fragment = G7000OptionsSelectionFragment.CreateInstance(viewmodelKey);
                        this.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, FragmentTag).Commit();
                    }
                }
            }
        }

        public class G7000OptionsSelectionFragment : OptionsSelectionFragment<G7000DishWasherExtrasType>
        {
            public static G7000OptionsSelectionFragment CreateInstance(string viewmodelKey)
            {
                var fragment = new G7000OptionsSelectionFragment();
                var arguments = new Bundle();
                // The key goes under ViewModelBundleKey, the bundle name the base fragment reads
                // back.
                arguments.PutString(ViewModelBundleKey, viewmodelKey);
                fragment.Arguments = arguments;
                return fragment;
            }
        }

    }

}
