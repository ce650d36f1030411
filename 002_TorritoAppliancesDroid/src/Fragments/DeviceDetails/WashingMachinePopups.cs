/*
 * Defines the washing machine's pop-up activities and the fragments they host. Each pop-up reads a
 * ViewModelCache id from its intent under its own ViewModelKey, fetches the
 * T1WashingMachineViewModel and places a fragment made by DeviceOptionsFragment.CreateInstance
 * into popupcontainer under a tag. This step is skipped when the id is empty or when a fragment
 * with that tag already exists, as after the activity is recreated. WMSelectionFragment provides
 * the shared checkable list screen; its two subclasses supply only the title key, the items and
 * the action a tap performs.
 */
using Android.App;
using Android.OS;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Pop-up with the washing machine's program list; the base pop-up shows the list for the
    /// selection view model named in the intent.
    /// </summary>
    [Activity(Label = "T1ProgramSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T1ProgramSelectionPopUp : ProgrammSelectionPopup<long>
    {
    }

    /// <summary>
    /// Pop-up with the washing machine's soiling degree and stains, for the washing machine view
    /// model named in the intent.
    /// </summary>
    [Activity(Label = "WMSoilingPopup", Theme = "@style/Theme_Torrito_Popup")]
    public class WMSoilingPopup : PopUpActivity<T1WashingMachineViewModel>
    {
        /// <summary>
        /// Each name is built from the type's full name with a suffix, giving the
        /// namespace-qualified class name followed by Key or Id. ViewModelKey names the intent
        /// extra that carries the id. ViewModelId is the fixed id under which CreateInstance stores
        /// the view model again for the fragment.
        /// </summary>
        public static readonly string ViewModelKey = $"{typeof(WMSoilingPopup)}Key";
        public static readonly string ViewModelId = $"{typeof(WMSoilingPopup)}Id";
        private const string FragmentTag = "WMSoilingSelectionFragment";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var viewModelId = Intent?.GetStringExtra(ViewModelKey);
            // The tag check stops a recreated activity, whose fragment manager has already
            // restored the fragment, from adding a second copy.
            if (!string.IsNullOrEmpty(viewModelId) && SupportFragmentManager.FindFragmentByTag(FragmentTag) == null)
            {
                var viewModel = ViewModelCache.Instance.GetViewModel<T1WashingMachineViewModel>(viewModelId);
                // The view model found under the intent's id is stored again in the cache under
                // the fixed ViewModelId, and that fixed id is what the fragment's OnCreate reads
                // back.
                var fragment = DeviceOptionsFragment<WMSoilingSelectionFragment, T1WashingMachineViewModel>.CreateInstance(viewModel, ViewModelKey, ViewModelId);
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, FragmentTag).Commit();
            }
        }
    }
}

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    using System;
    using System.Collections.Generic;
    using Android.Views;
    using Android.Widget;
    using Torrito.Appliances.Base;
    using Torrito.Application.Base.StringLocalizationExtensions;
    using static Torrito.Core.Model.Devices.ProtocolWashingMachine;

    /// <summary>
    /// Pop-up with the washing machine's extra options, for the view model named in the intent.
    /// </summary>
    [Activity(Label = "WMOptionsPopup", Theme = "@style/Theme_Torrito_Popup")]
    public class WMOptionsPopup : PopUpActivity<T1WashingMachineViewModel>
    {
        /// <summary>
        /// Follows the same naming scheme as WMSoilingPopup, so each pop-up has its own extra name
        /// and its own cache id.
        /// </summary>
        public static readonly string ViewModelKey = $"{typeof(WMOptionsPopup)}Key";
        public static readonly string ViewModelId = $"{typeof(WMOptionsPopup)}Id";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Show handles the id lookup, the tag check and the fragment transaction.
            WMSelectionFragment<WMOptionsSelectionFragment, ExtraOption>.Show(this, ViewModelKey, ViewModelId);
        }
    }

    /// <summary>
    /// Pop-up with the washing machine's detergent cap types, for the view model named in the intent.
    /// </summary>
    [Activity(Label = "WMDetergentPopup", Theme = "@style/Theme_Torrito_Popup")]
    public class WMDetergentPopup : PopUpActivity<T1WashingMachineViewModel>
    {
        public static readonly string ViewModelKey = $"{typeof(WMDetergentPopup)}Key";
        public static readonly string ViewModelId = $"{typeof(WMDetergentPopup)}Id";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Cap types are listed as long values; WMCapTypeSelectionFragment narrows the chosen
            // value to short when it hands it to the view model.
            WMSelectionFragment<WMCapTypeSelectionFragment, long>.Show(this, ViewModelKey, ViewModelId);
        }
    }

    /// <summary>
    /// A checkable list of one kind of the washing machine's choices; a tap selects or deselects
    /// the row's value, and the list follows the appliance's details.
    /// </summary>
    public abstract class WMSelectionFragment<TFragment, T> : DeviceOptionsFragment<TFragment, T1WashingMachineViewModel>
        where TFragment : WMSelectionFragment<TFragment, T>, new()
    {
        private SelectableOptionsAdapterBase<T> _adapter;
        private ListView _listView;
        private Button _acceptButton;

        /// <summary>
        /// Localization key for the toolbar title.
        /// </summary>
        protected abstract string TitleKey { get; }

        /// <summary>
        /// Builds the rows afresh from the view model; it is called once when the view is created
        /// and again on each relevant property change.
        /// </summary>
        protected abstract List<CheckableItem<T>> GenerateItems();

        /// <summary>
        /// Applies a tapped value to the view model. The list is rebuilt only when the view model
        /// then reports a DeviceDetails change or an unnamed change.
        /// </summary>
        protected abstract void Select(T value);

        /// <summary>Puts the fragment into the pop-up for the view model whose id is in the intent.</summary>
        public static void Show(PopUpActivity<T1WashingMachineViewModel> popup, string viewModelKey, string viewModelId)
        {
            // The tag is the fragment's simple class name, for example WMOptionsSelectionFragment,
            // so Show adds each kind of fragment at most once per activity.
            var tag = typeof(TFragment).Name;
            var id = popup.Intent?.GetStringExtra(viewModelKey);
            if (string.IsNullOrEmpty(id) || popup.SupportFragmentManager.FindFragmentByTag(tag) != null)
            {
                return;
            }

            var viewModel = ViewModelCache.Instance.GetViewModel<T1WashingMachineViewModel>(id);
            // CreateInstance stores the view model again under viewModelId, the fixed id of the
            // pop-up, and the fragment's OnCreate reads it back under that id.
            popup.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, CreateInstance(viewModel, viewModelKey, viewModelId), tag).Commit();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.devicedetails_extras_defaultlist, container, false);
            var toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.prog_select_toolbar);
            toolbar.Title = TitleKey.Localize();
            toolbar.NavigationClick += (sender, e) => Activity?.Finish();

            _listView = view.FindViewById<ListView>(Resource.Id.devicelist_default_list_view);
            // The items are generated here, after OnCreate has set ViewModel, so GenerateItems can
            // use it.
            _adapter = new SelectableOptionsAdapterBase<T>(Context, GenerateItems());
            _listView.Adapter = _adapter;
            // Reads the adapter's current Items at tap time, so a tap made after a refresh picks
            // its value from the rebuilt list.
            _listView.ItemClick += (sender, e) => Select(_adapter.Items[e.Position].Value);

            _acceptButton = view.FindViewById<Button>(Resource.Id.device_details_extras_finishbutton);
            // The accept button only closes the pop-up, because each choice is already applied to
            // the view model when it is tapped.
            _acceptButton.Text = "APP__BUTTON_CONFIRM_CHOICE".Localize();
            _acceptButton.Click += (sender, e) => Activity?.Finish();
            return view;
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(T1WashingMachineViewModel.DeviceDetails))
            {
                _update_all();
            }
        }

        protected override void _update_all()
        {
            if (_adapter != null)
            {
                // Replaces the adapter's whole item list. Changes that arrive before OnCreateView
                // has built the adapter are dropped, and the view fetches fresh items when it is
                // created.
                _adapter.Items = GenerateItems();
            }
        }
    }

    public class WMOptionsSelectionFragment : WMSelectionFragment<WMOptionsSelectionFragment, ExtraOption>
    {
        protected override string TitleKey => "APP__EXTRAS";

        /// <summary>
        /// Reads ViewModel without a null check, so it depends on OnCreate having found the view
        /// model.
        /// </summary>
        protected override List<CheckableItem<ExtraOption>> GenerateItems() => ViewModel.GenerateExtraOptionsItems();

        protected override void Select(ExtraOption value) => ViewModel.SelectExtraOption(value);
    }

    public class WMCapTypeSelectionFragment : WMSelectionFragment<WMCapTypeSelectionFragment, long>
    {
        protected override string TitleKey => "APP__WASCHMITTEL";

        protected override List<CheckableItem<long>> GenerateItems() => ViewModel.GenerateCapTypes();

        /// <summary>
        /// The long from the list item is cast to short; in C#'s default unchecked context, a value
        /// outside -32768 to 32767 keeps only its low 16 bits.
        /// </summary>
        protected override void Select(long value) => ViewModel.SelectCapDoseType((short)value);
    }
}
