/*
 * Popup activity for choosing tumble-dryer extras. OnCreate reads a view-model key from the
 * launching intent and, unless a fragment with this tag already exists, places a nested options
 * fragment carrying that key into the popup container.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.Extras;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Fragments;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Logging;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    [Activity(Label = "T2OptionsSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T2OptionsSelectionPopUp : ProgrammSelectionPopup<T2TumbleDryerExtraType>
    {
        const string FragmentTag = "T2OptionsFragmentTag";

        public T2OptionsSelectionPopUp()
        {
            // Setting this flag stops the base popup from creating its own fragment, because
            // OnCreate below adds it instead.
            IgnoreAutoFragmentCreation = true;
        }

        public class T2OptionsSelectionFragment : OptionsSelectionFragment<T2TumbleDryerExtraType>
        {
            /// <summary>
            /// The key travels in the fragment's arguments Bundle, so it is still there when
            /// Android recreates the fragment.
            /// </summary>
            public static T2OptionsSelectionFragment CreateInstance(string viewmodelKey)
            {
                var fragment = new T2OptionsSelectionFragment();
                var bundle = new Bundle();
                bundle.PutString(ViewModelBundleKey, viewmodelKey);
                fragment.Arguments = bundle;
                return fragment;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent != null)
            {
                var viewmodelKey = Intent.GetStringExtra(ViewModelKey);

                // After recreation the fragment manager already holds the tagged fragment, so this
                // check keeps a second copy from replacing it.
                if (SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                {
                    var fragment = T2OptionsSelectionFragment.CreateInstance(viewmodelKey);
                    SupportFragmentManager.BeginTransaction()
                        .Replace(Resource.Id.popupcontainer, fragment, FragmentTag)
                    .Commit();
                }
            }
        }
    }
}
