/*
 * Shows a hob's detail screen: one row per cook zone, a minute minder with end time and time left,
 * the ventilation step and a temperature-control entry. OnCreateView inflates the layout and looks
 * up the child views into fields. It then writes the header texts once and fills the changing
 * values through _update_all. Later property changes on the view model refresh only the affected
 * part. Tapping the temperature-control row hands the view model to a TempControlPopup activity
 * through ViewModelCache.
 */
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.ExtrasSelection;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.Base.Views.BaseViews;
using Torrito.Application.Droid.BaseViews;
using Torrito.Core.Model.Devices;
using System;
using System.Linq;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// TViewModel must derive from HobsBaseViewModel, which supplies every text and value read
    /// below; the T14 and T27 hob fragments only pick the view model type.
    /// </summary>
    public class BaseHobsFragment<TViewModel> : DeviceFragment<TViewModel>, IDeviceDetailsView where TViewModel : HobsBaseViewModel
    {
        private HeaderView _cookZonesHeaderView;
        private LinearLayout _cookZonesLayout;

        private HeaderView _ventilationStepHeaderView;
        private PowerLevelView _ventilationStepView;

        private HeaderView _minuteMinderHeaderView;
        private TimesView _minuteMinderView;

        private HeaderView _extrasHeaderView;
        private HorizontalTitleIconView _tempControlView;

        public BaseHobsFragment(IViewModelLocatorService VMLocator) : base(VMLocator)
        {
        }

        public BaseHobsFragment() : base()
        {
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment returns the view and the framework
            // attaches it to container.
            var view = inflater.Inflate(Resource.Layout.devicedetails_extended_basehobs, container, false);

            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.hobs_main_view);
            LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);
            _cookZonesHeaderView = view.FindViewById<HeaderView>(Resource.Id.hobs_cookzones_header);
            _cookZonesLayout = view.FindViewById<LinearLayout>(Resource.Id.hobs_cookzones_layout);

            _minuteMinderHeaderView = view.FindViewById<HeaderView>(Resource.Id.hobs_minuteminder_header);
            _minuteMinderView = view.FindViewById<TimesView>(Resource.Id.hobs_minuteminder_view);

            _ventilationStepHeaderView = view.FindViewById<HeaderView>(Resource.Id.hobs_ventilationstep_header);
            _ventilationStepView = view.FindViewById<PowerLevelView>(Resource.Id.hobs_ventilationstep_view);
            
            _extrasHeaderView = view.FindViewById<HeaderView>(Resource.Id.hobs_extras_header);
            _tempControlView = view.FindViewById<HorizontalTitleIconView>(Resource.Id.hobs_extras_tempcontrol);

            // Both calls dereference the fields set above, so they must follow the lookups; an id
            // missing from the layout leaves a field null and throws here.
            _update_headers();
            _update_all();

            return view;
        }


        /// <summary>
        /// These texts and the icon are written only from OnCreateView, never on property changes.
        /// </summary>
        private void _update_headers()
        {
            _cookZonesHeaderView.SetHeader(ViewModel.CookZonesHeader);
            _minuteMinderHeaderView.SetHeader(ViewModel.SectionHeaderTime);
            _ventilationStepHeaderView.SetHeader(ViewModel.VentilationStepHeader);
            _extrasHeaderView.SetHeader(ViewModel.ExtrasHeader);
            _tempControlView.SetTitle(ViewModel.TempControl);
            _tempControlView.SetIconDrawable(Resource.Drawable.ic_tempcontrol);
        }

        protected override void SubscribeCallbacks()
        {
            // Pairs with UnSubscribeCallbacks: both name the same method, so -= removes exactly
            // this handler, while subscribing twice without unsubscribing would open the popup
            // twice per tap.
            _tempControlView.Click += _tempControlView_Click;
        }

        protected override void UnSubscribeCallbacks()
        {
            _tempControlView.Click -= _tempControlView_Click;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first; other property names are left to it.
            base.ViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case nameof(ViewModel.VisibleFields):
                case nameof(ViewModel.VisibleSections):
                    {
                        _update_Visibility();
                        break;
                    }
                case nameof(ViewModel.HobDetails):
                    {
                        _update_HobsDetails();
                        break;
                    }
                default: break;
            }
        }

        protected override void _update_all()
        {
            _update_HobsDetails();
            _update_Visibility();
        }

        /// <summary>
        /// A device update refreshes the values and the visibility together.
        /// </summary>
        protected override void _update_Device()
        {
            _update_all();
        }

        private void _update_HobsDetails()
        {
            _update_cookZones();
            _minuteMinderView.SetHeader1(ViewModel.TimeEndTitle);
            _minuteMinderView.SetHeader2(ViewModel.TimeLeftTitle);
            _minuteMinderView.SetTime1(ViewModel.EndTimeLocalized);
            _minuteMinderView.SetTime2(ViewModel.TimeLeftLocalized);
            _ventilationStepView.HighlightPowerLevel(ViewModel.VentilationStep);
        }

        private void _update_cookZones()
        {
            // Rows are rebuilt on each call, so the old ones must go first or every HobDetails
            // change would append a duplicate set; an empty list leaves no rows.
            _cookZonesLayout.RemoveAllViews();

            var cookZonesList = ViewModel.GetCookZonesLocalized();
            for (var i = 0; i < cookZonesList.Count; i++)
            {
                var element = new HorizontalTitleValueView(Context);
                // CookZoneTitle is formatted with a one-based number: for three entries the keys
                // get 1, 2 and 3.
                element.SetKey(string.Format(ViewModel.CookZoneTitle, i + 1));
                element.SetValue(cookZonesList[i]);
                element.SetIsEditable(false);
                _cookZonesLayout.AddView(element);
            }
        }

        protected override void _update_Visibility()
        {
            // Each header shares its field with its content (TempControl for extras, PowerStage
            // for ventilation), so a header hides along with its content; cook zone and minute
            // minder sections are not touched here.
            SetVisibility(_extrasHeaderView, VisibleFields.Contains(Field.TempControl));
            SetVisibility(_ventilationStepHeaderView, VisibleFields.Contains(Field.PowerStage));
            SetVisibility(_ventilationStepView, VisibleFields.Contains(Field.PowerStage));
            SetVisibility(_tempControlView, VisibleFields.Contains(Field.TempControl));
        }

        private void _tempControlView_Click(object sender, EventArgs e)
        {
            ShowTempControlIntent(ViewModel, typeof(TempControlPopup), "TempControlVMKey", "TempControlVMId");
        }

        /// <summary>
        /// Only the id string goes into the intent; the view model is stored in ViewModelCache
        /// under that id before the activity starts, so it can be looked up by the value under
        /// viewModelKey.
        /// </summary>
        protected void ShowTempControlIntent(ViewModelBase viewModel, Type type, string viewModelKey, string viewModelId)
        {
            var intent = new Intent(Context, type);
            ViewModelCache.Instance.Put(viewModel, viewModelId);
            intent.PutExtra(viewModelKey, viewModelId);
            Context.StartActivity(intent);
        }
    }
}
