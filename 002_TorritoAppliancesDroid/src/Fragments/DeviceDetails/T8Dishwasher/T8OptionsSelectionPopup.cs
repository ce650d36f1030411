/*
 * Popup activity for T8 dishwasher extras that follows the T7 popups' pattern. Automatic fragment
 * creation is turned off, and OnCreate adds a tagged fragment only when none with that tag exists.
 * The fragment carries the intent's view model key in its arguments.
 */
using Android.App;
using Android.OS;
using Torrito.Appliances.ViewModels;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T8Dishwasher
{
    [Activity(Label = "T8OptionsSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T8OptionsSelectionPopUp : ProgrammSelectionPopup<T8DishWasherExtrasType>
    {
        private const string FragmentTag = "T8OptionsFragmentTag";

        public T8OptionsSelectionPopUp()
        {
            IgnoreAutoFragmentCreation = true;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent != null)
            {
                var viewModelKey = Intent.GetStringExtra(ViewModelKey);
                if (SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                {
                    var fragment = new T8OptionsSelectionFragment();
                    var arguments = new Bundle();
                    // The fragment is built inline instead of through a factory method, and its
                    // key is stored under the generic base's ViewModelBundleKey.
                    arguments.PutString(OptionsSelectionFragment<T8DishWasherExtrasType>.ViewModelBundleKey, viewModelKey);
                    fragment.Arguments = arguments;
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, FragmentTag).Commit();
                }
            }
        }

        /// <summary>
        /// Adds nothing to its generic base; it only fixes the type argument to
        /// T8DishWasherExtrasType.
        /// </summary>
        public class T8OptionsSelectionFragment : OptionsSelectionFragment<T8DishWasherExtrasType>
        {
        }
    }
}
