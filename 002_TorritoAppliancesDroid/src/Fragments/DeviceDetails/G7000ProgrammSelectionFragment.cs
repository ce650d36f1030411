/*
 * Runs a popup activity that hosts the G7000 dishwasher program selection list. Programs are
 * identified by long values. The activity forwards the view model key from its intent into the
 * fragment arguments and adds the fragment once, under a fixed tag. The fragment customises its
 * base class for dishwashers: it supplies the device type and the assistant text, reports the
 * assistant as inactive, and after view creation hides the list header and the info icon on every
 * item.
 */
using Android.App;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels;
using Android.OS;
using Torrito.Core.Model.Devices;
using System;
using Android.Views;
using System.Linq;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    [Activity(Label = "G7000ProgramSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class G7000ProgramSelectionPopUp : ProgrammSelectionPopup<long>
    {
        const string FragmentTag = "G7000ProgrammSelectionFragment";

        public G7000ProgramSelectionPopUp()
        {
            // Set before OnCreate, so fragment creation is left to the OnCreate below rather than
            // the base class.
            this.IgnoreAutoFragmentCreation = true;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (this.Intent != null)
            {
                string viewmodelKey = this.Intent.GetStringExtra(ViewModelKey);

                if (!string.IsNullOrEmpty(viewmodelKey))
                {
                    // A restored fragment with this tag is reused after recreation, so the list is
                    // never stacked twice.
                    if (this.SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
                    {
                        var fragment = G7000ProgrammSelectionFragment.CreateInstance(viewmodelKey);
                        this.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, FragmentTag).Commit();
                    }
                }
            }
        }
    }

    public class G7000ProgrammSelectionFragment : ProgrammSelectionFragment<long>
    {
        /// <summary>
        /// The base class is told the list belongs to a dishwasher device.
        /// </summary>
        protected override Type DeviceType => typeof(DishWasher);
        /// <summary>
        /// The assistant text is a localized lookup, taken from the string table each time the
        /// property is read.
        /// </summary>
        protected override string AssistentText => "APP__ASSISTANT_OVERVIEW_DISHASSISTANT_TITLE__INFO".Localize();
        protected override bool IsAssistantActivated => false;

        public static G7000ProgrammSelectionFragment CreateInstance(string viewModelKey)
        {
            var fragment = new G7000ProgrammSelectionFragment();
            var arguments = new Bundle();
            arguments.PutString(ViewModelBundleKey, viewModelKey);
            fragment.Arguments = arguments;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base view is created first, so the view model and its item list exist before the
            // adjustments below.
            var result = base.OnCreateView(inflater, container, savedInstanceState);
            this.SetContentListHeaderVisibility(false);
            // Each item view model gets ShowInfoIcon turned off. ToList copies the items so
            // List.ForEach can be used, and a null view model or item list skips the step.
            this.ViewModel?.ItemViewModels?.ToList()?.ForEach((ivm) => { ivm.ShowInfoIcon = false; });
            return result;
        }
    }
}
