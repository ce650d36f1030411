/*
 * Popup activity for choosing a tumble-dryer program. OnCreate takes a view-model key from the
 * intent and, when the key is non-empty and no tagged fragment exists yet, places a nested
 * program-selection fragment in the popup container. That fragment targets the TumbleDryer device
 * type, shows the dryer assistant text and turns the list header on.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Fragments;
using Torrito.Core.Model.Devices;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    [Activity(Label = "T2ProgramSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T2ProgramSelectionPopUp : ProgrammSelectionPopup<long>
    {
        const string FragmentTag = "PopUpFragmentTag";

        public T2ProgramSelectionPopUp()
        {
            IgnoreAutoFragmentCreation = true;
        }

        public class T2ProgrammSelectionFragment : ProgrammSelectionFragment<long>
        {
            /// <summary>
            /// These overrides tie the shared program list to the tumble dryer and give it the
            /// localized assistant title.
            /// </summary>
            protected override Type DeviceType => typeof(TumbleDryer);
            protected override string AssistentText => "APP__ASSISTANT_OVERVIEW_DRYERASSISTANT_TITLE__INFO".Localize();

            public static T2ProgrammSelectionFragment CreateInstance(string viewmodelKey)
            {
                var fragment = new T2ProgrammSelectionFragment();
                var bundle = new Bundle();
                // Storing the key in Arguments lets it survive fragment recreation.
                bundle.PutString(ViewModelBundleKey, viewmodelKey);
                fragment.Arguments = bundle;
                return fragment;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var view = base.OnCreateView(inflater, container, savedInstanceState);
                // The header visibility is set after the base view is built, so the base layout
                // exists when it is changed.
                SetContentListHeaderVisibility(true);
                return view;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent != null)
            {
                var viewmodelKey = Intent.GetStringExtra(ViewModelKey);

                // A null or empty key adds no fragment at all, and an existing tagged fragment
                // left over from recreation is kept rather than duplicated.
                if (!string.IsNullOrEmpty(viewmodelKey) && SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                {
                    var fragment = T2ProgrammSelectionFragment.CreateInstance(viewmodelKey);
                    SupportFragmentManager.BeginTransaction()
                        .Replace(Resource.Id.popupcontainer, fragment, FragmentTag)
                    .Commit();
                }
            }
        }
    }
}
