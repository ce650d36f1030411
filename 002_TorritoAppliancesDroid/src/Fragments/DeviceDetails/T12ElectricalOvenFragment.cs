/*
 * Electrical oven detail screen: the shared oven views plus a gourmet unit temperature zone and an
 * intensity row, in its own layout. Each override calls the BaseOvenFragment version first and
 * then handles the added views.
 */
using System.Linq;
using Android.Views;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.BaseViews;
using Torrito.Core.Model.Devices;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public class T12ElectricalOvenFragment : BaseOvenFragment<T12ElectricalOvenViewModel>
    {
        const string DETAIL_FRAGMENT = "DETAIL_FRAGMENT";

        HeaderView _gourmetUnitHeader;
        TemperatureZoneView _gourmetUnitView;
        HorizontalTitleValueView _intensityView;

        public T12ElectricalOvenFragment() : base()
        {

        }


        public T12ElectricalOvenFragment(IViewModelLocatorService VMLocator) : base(VMLocator)
        {

        }

        /// <summary>
        /// This layout must hold the base oven ids as well as the three looked up below.
        /// </summary>
        protected override int LayoutId => Resource.Layout.devicedetails_extended_t12_electricaloven;

        public override void SetupViews(View view)
        {
            base.SetupViews(view);
            _gourmetUnitHeader = view.FindViewById<HeaderView>(Resource.Id.dialogoven_gourmet_unit_header);
            _gourmetUnitView = view.FindViewById<TemperatureZoneView>(Resource.Id.dialogoven_gourmet_unit_view);
            _intensityView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dialogoven_intensity_view);
        }

        /// <summary>
        /// base._update_all calls _update_Device, _update_Visibility and _update_IsEditable
        /// virtually, so the overrides in this class already run inside it, before the added labels
        /// are set.
        /// </summary>
        protected override void _update_all()
        {
            //Device will be updated in base 
            base._update_all();
            _setup_Static_Texts();
        }

        private void _setup_Static_Texts()
        {
            _gourmetUnitHeader?.SetHeader(ViewModel.GourmetUnitsTitle);
            _gourmetUnitView?.SetLeftHeader(ViewModel.TargetTemperatureHeader);
            _gourmetUnitView?.SetRightHeader(ViewModel.CurrentTemperatureHeader);
            _intensityView.SetKey(ViewModel.IntensityTitle);
        }

        protected override void _update_Device()
        {
            base._update_Device();
            // ?. skips these calls when the gourmet view is not in the layout; UnitTarget is shown
            // as the target and UnitAbsorbed as the current value.
            _gourmetUnitView?.SetTargetTemperature(ViewModel.UnitTarget);
            _gourmetUnitView?.SetCurrentTemperature(ViewModel.UnitAbsorbed);
            _intensityView?.SetValue(ViewModel.Intensity);
        }

        protected override void _update_Visibility()
        {
            base._update_Visibility();

            // Header and zone share GourmetUnitSectionVisible; the right-hand value is hidden
            // unless Field.RfUnitAbsorbed is visible, and the intensity row follows
            // Field.RfIntensity.
            SetVisibility(_gourmetUnitHeader, ViewModel.GourmetUnitSectionVisible);
            SetVisibility(_gourmetUnitView, ViewModel.GourmetUnitSectionVisible);
            _gourmetUnitView?.ShouldHideRightTemperature(!ViewModel.VisibleFields.Contains(Field.RfUnitAbsorbed));

            _intensityView.Visibility = GetVisibilityForField(Field.RfIntensity);
        }

        /// <summary>
        /// Keeps the added views read-only like the base rows.
        /// </summary>
        public override void _update_IsEditable()
        {
            base._update_IsEditable();
            _gourmetUnitView.SetIsEditable(false, false);
            _intensityView.SetIsEditable(false);
        }
    }
}
