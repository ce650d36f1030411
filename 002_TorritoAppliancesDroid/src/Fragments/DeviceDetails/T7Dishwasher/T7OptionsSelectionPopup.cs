/*
 * Two dishwasher popup activities, one for program selection over long values and one for
 * T7DishWasherExtrasType options, each hosting its own fragment. Both set
 * IgnoreAutoFragmentCreation in the constructor. In OnCreate they read the view model key from the
 * intent and place their fragment under a fixed tag, but only if no fragment with that tag exists
 * yet. Each fragment receives the key, not the view model, in its Arguments under
 * ViewModelBundleKey.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels;
using Torrito.Core.Model.Devices;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T7Dishwasher
{
    [Activity(Label = "T7ProgrammSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T7ProgrammSelectionPopUp : ProgrammSelectionPopup<long>
    {
        private const string FragmentTag = "PopUpFragmentTag";

        public T7ProgrammSelectionPopUp()
        {
            // Set in the constructor so that it is already in place when base.OnCreate runs; this
            // class then creates the fragment itself.
            IgnoreAutoFragmentCreation = true;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent != null)
            {
                var viewModelKey = Intent.GetStringExtra(ViewModelKey);

                // The tag lookup finds a fragment that the fragment manager restored, so a
                // recreated activity keeps that fragment instead of getting a second one.
                if (!String.IsNullOrEmpty(viewModelKey) && SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                {
                    var fragment = T7ProgrammSelectionFragment.CreateInstance(viewModelKey);
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, FragmentTag).Commit();
                }
            }
        }

        public class T7ProgrammSelectionFragment : ProgrammSelectionFragment<long>
        {
            /// <summary>
            /// The fragment fixes the device type and the localized assistant title used by its
            /// base program list.
            /// </summary>
            protected override Type DeviceType => typeof(DishWasher);

            protected override string AssistentText
                => "APP__ASSISTANT_OVERVIEW_DISHASSISTANT_TITLE__INFO".Localize();

            public static T7ProgrammSelectionFragment CreateInstance(string viewModelKey)
            {
                var fragment = new T7ProgrammSelectionFragment();
                var arguments = new Bundle();
                // Only the key string is stored in the arguments, not the view model itself.
                arguments.PutString(ViewModelBundleKey, viewModelKey);
                fragment.Arguments = arguments;

                return fragment;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var view = base.OnCreateView(inflater, container, savedInstanceState);
                // The content list header is made visible only after the base view has been built.
                SetContentListHeaderVisibility(true);

                return view;
            }
        }
    }

    [Activity(Label = "T7OptionsSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T7OptionsSelectionPopUp : ProgrammSelectionPopup<T7DishWasherExtrasType>
    {
        private const string FragmentTag = "T7OptionsFragmentTag";

        public T7OptionsSelectionPopUp()
        {
            IgnoreAutoFragmentCreation = true;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent != null)
            {
                var viewModelKey = Intent.GetStringExtra(ViewModelKey);

                // Unlike the program popup, this one does not check the key for null or empty; the
                // fragment is created with whatever GetStringExtra returned.
                if (SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                {
                    var fragment = T7OptionsSelectionFragment.CreateInstance(viewModelKey);
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, FragmentTag).Commit();
                }
            }
        }

        public class T7OptionsSelectionFragment : OptionsSelectionFragment<T7DishWasherExtrasType>
        {
            public static T7OptionsSelectionFragment CreateInstance(string viewmodelKey)
            {
                var fragment = new T7OptionsSelectionFragment();
                var arguments = new Bundle();
                arguments.PutString(ViewModelBundleKey, viewmodelKey);
                fragment.Arguments = arguments;

                return fragment;
            }
        }
    }
}
