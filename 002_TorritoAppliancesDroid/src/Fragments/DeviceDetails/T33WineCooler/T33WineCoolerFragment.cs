/*
 * Shows and edits a three-zone wine cabinet by binding an upper, middle and lower header/zone view
 * pair, plus light on and off buttons, to a T33WineTemperatureCabinetViewModel. The base fragment
 * drives the hooks overridden here: views are found in OnCreateView, handlers are attached and
 * detached in SubscribeCallbacks and UnSubscribeCallbacks, and view model changes arrive through
 * ViewModel_PropertyChanged and the _update_ methods. Tapping a zone's target temperature opens a
 * PickerDialog over that zone's range, and its OK handler writes the choice into the zone model
 * and sends it to the cloud.
 */
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.BaseViews;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Services.DeviceDetails;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.T33WineCooler;
using Torrito.Core.Model.Devices;
using LoadingView = Torrito.Application.Droid.Base.LoadingView;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T33WineCooler
{
	public class T33WineCoolerFragment : DeviceFragment<T33WineTemperatureCabinetViewModel>, IDeviceDetailsView
	{
		#region Private Variables

		/// <summary>
		/// These views are looked up in OnCreateView and stay null until then, so
		/// SubscribeCallbacks and the update methods need OnCreateView to have run first.
		/// </summary>
		private HeaderView _upperZoneHeaderView;
		private TemperatureZoneView _upperZoneView;

		private HeaderView _middleZoneHeaderView;
		private TemperatureZoneView _middleZoneView;

		private HeaderView _lowerZoneHeaderView;
		private TemperatureZoneView _lowerZoneView;

		private Button _lightOnButton;
		private Button _lightOffButton;

		/// <summary>
		/// Shared by all three zones: each tap replaces it with a new dialog, and each OK handler
		/// detaches from whatever dialog the field holds once its await finishes.
		/// </summary>
		private PickerDialog _temperaturePicker;

		private readonly TemperatureZoneService _temperatureZoneService = new TemperatureZoneService();

		#endregion Private Variables

		#region Fragment life cycle

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the fragment returns the view and the container adds
			// it.
			var view = inflater.Inflate(Resource.Layout.devicedetails_extended_t33_winecooler, container, false);

			ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.winecooler_main_view);
			LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);

			_upperZoneHeaderView = view.FindViewById<HeaderView>(Resource.Id.winecooler_upper_zone_header);
			_upperZoneView = view.FindViewById<TemperatureZoneView>(Resource.Id.winecooler_upper_zone_view);


			_middleZoneHeaderView = view.FindViewById<HeaderView>(Resource.Id.winecooler_middle_zone_header);
			_middleZoneView = view.FindViewById<TemperatureZoneView>(Resource.Id.winecooler_middle_zone_view);

			_lowerZoneHeaderView = view.FindViewById<HeaderView>(Resource.Id.winecooler_lower_zone_header);
			_lowerZoneView = view.FindViewById<TemperatureZoneView>(Resource.Id.winecooler_lower_zone_view);

			_lightOnButton = view.FindViewById<Button>(Resource.Id.winecooler_light_on_button);
			_lightOffButton = view.FindViewById<Button>(Resource.Id.winecooler_light_off_button);

			// Labels are set only here; neither property-change case below refreshes them.
			_upperZoneHeaderView.SetHeader(ViewModel.UpperZoneLabel);
			_middleZoneHeaderView.SetHeader(ViewModel.MiddleZoneLabel);
			_lowerZoneHeaderView.SetHeader(ViewModel.LowerZoneLabel);

			// Every zone starts editable; _update_IsEditable later narrows this to the fields the
			// view model lists.
			_upperZoneView.SetIsEditable(true);
			_middleZoneView.SetIsEditable(true);
			_lowerZoneView.SetIsEditable(true);


			_lightOnButton.Text = ViewModel.LightOnLabel;
			_lightOffButton.Text = ViewModel.LightOffLabel;

			return view;
		}

		protected override void SubscribeCallbacks()
		{
			// Named methods rather than lambdas, so UnSubscribeCallbacks can remove the very same
			// delegates.
			_lightOnButton.Click += _lightOnButton_Click;
			_lightOffButton.Click += _lightOffButton_Click;


			_upperZoneView.TargetTemperatureClick += _upperZoneTemperatureView_Click;
			_middleZoneView.TargetTemperatureClick += _middleZoneTemperatureView_Click;
			_lowerZoneView.TargetTemperatureClick += _lowerZoneTemperatureView_Click;
		}

		protected override void UnSubscribeCallbacks()
		{
			// Must mirror SubscribeCallbacks one for one, or a later resubscribe leaves a handler
			// attached twice and it runs twice per tap.
			_lightOnButton.Click -= _lightOnButton_Click;
			_lightOffButton.Click -= _lightOffButton_Click;


			_upperZoneView.TargetTemperatureClick -= _upperZoneTemperatureView_Click;
			_middleZoneView.TargetTemperatureClick -= _middleZoneTemperatureView_Click;
			_lowerZoneView.TargetTemperatureClick -= _lowerZoneTemperatureView_Click;
		}

		protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The base handling runs before the zone-specific cases.
			base.ViewModel_PropertyChanged(sender, e);

			switch (e.PropertyName)
			{
				// Both nameof forms give just the member name, so these cases match "IsEditable"
				// and "Zones".
				case nameof(ViewModel.IsEditable):
					_update_IsEditable();
					break;

				case nameof(T33WineTemperatureCabinetViewModel.Zones):
					_update_WineCoolerDetails();
					break;
			}
		}

		#endregion Fragment life cycle

		private void _update_IsEditable()
		{
			// A zone is editable only if its Field is listed; with just WineStorageUpperZone in
			// EditableFields, the upper view is editable and the middle and lower ones are not.
			_upperZoneView.SetIsEditable(ViewModel.EditableFields.Contains(Field.WineStorageUpperZone));
			_middleZoneView.SetIsEditable(ViewModel.EditableFields.Contains(Field.WineStorageMiddleZone));
			_lowerZoneView.SetIsEditable(ViewModel.EditableFields.Contains(Field.WineStorageLowerZone));
		}

		private void _update_WineCoolerDetails()
		{
			// Zones are addressed by the view model's index constants, and each result goes to the
			// service as returned.
			var upperZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.UpperZoneIndex);
			_temperatureZoneService.UpdateTemperatureZoneView(upperZoneModel, _upperZoneHeaderView, _upperZoneView);

			var middleZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.MiddleZoneIndex);
			_temperatureZoneService.UpdateTemperatureZoneView(middleZoneModel, _middleZoneHeaderView, _middleZoneView);

			var lowerZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.LowerZoneIndex);
			_temperatureZoneService.UpdateTemperatureZoneView(lowerZoneModel, _lowerZoneHeaderView, _lowerZoneView);
		}

		protected override void _update_all()
		{
			// Visibility runs first and also re-applies editability; the zone contents are
			// refreshed after it.
			_update_Visibility();
			_update_WineCoolerDetails();
		}

		#region View Callbacks

		/// <summary>
		/// async void: the click returns at the first await, and the view model call finishes
		/// afterwards.
		/// </summary>
		private async void _lightOnButton_Click(object sender, System.EventArgs e) => await ViewModel.TurnLightOn();

		private async void _lightOffButton_Click(object sender, System.EventArgs e) => await ViewModel.TurnLightOff();

		/// <summary>
		/// If zone 0 is null, no dialog is built or shown.
		/// </summary>
		private void _upperZoneTemperatureView_Click(object sender, System.EventArgs e)
		{
			var upperZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.UpperZoneIndex);
			if (upperZoneModel != null)
			{
				// Finds the current target in the raw range to preselect it: range 5,6,7,8 with
				// target 7 gives index 2. A target missing from the range gives -1, which is
				// passed to the dialog as is.
				var currentTemperatureIndex = upperZoneModel.GetTemperatureRange().IndexOf(upperZoneModel.TargetTemperature);
				// The picker lists the localized range, so it must match the raw range entry for
				// entry for the OK handler's index to map back to the right value.
				_temperaturePicker = new PickerDialog(Context, upperZoneModel.GetTemperatureRangeLocalized().ToArray(), currentTemperatureIndex);
			}
			else
			{
				return;
			}

			// Subscribed on the newly built dialog on every tap; the handler removes itself after
			// the cloud update.
			_temperaturePicker.PickerSelected += HandleUpperZoneTemperaturePickerOk;
			_temperaturePicker.Show();
		}

		private async void HandleUpperZoneTemperaturePickerOk(object sender, PickerDialog.PickerSelectionEventArgs e)
		{
			var upperZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.UpperZoneIndex);
			// The zone is looked up again rather than kept from the tap. e.Selection indexes the
			// raw range: picking position 2 of 5,6,7,8 sets the target to 7.
			upperZoneModel.TargetTemperature = upperZoneModel.GetTemperatureRange()[e.Selection];
			// The local model is changed before the cloud call, and the value is narrowed to short
			// for that call.
			await ViewModel.UpdateTargetTemperatureInCloud(T33WineTemperatureCabinetViewModel.UpperZoneIndex, (short)upperZoneModel.TargetTemperature);
			// Detaching after the await keeps the handler on the dialog until the cloud call has
			// completed.
			_temperaturePicker.PickerSelected -= HandleUpperZoneTemperaturePickerOk;
		}

		/// <summary>
		/// Same flow as the upper-zone handler, for MiddleZoneIndex.
		/// </summary>
		private async void HandleMiddleZoneTemperaturePickerOk(object sender, PickerDialog.PickerSelectionEventArgs e)
		{
			var middleZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.MiddleZoneIndex);
			middleZoneModel.TargetTemperature = middleZoneModel.GetTemperatureRange()[e.Selection];
			await ViewModel.UpdateTargetTemperatureInCloud(T33WineTemperatureCabinetViewModel.MiddleZoneIndex, (short)middleZoneModel.TargetTemperature);
			_temperaturePicker.PickerSelected -= HandleMiddleZoneTemperaturePickerOk;
		}

		private void _middleZoneTemperatureView_Click(object sender, System.EventArgs e)
		{
			var middleZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.MiddleZoneIndex);
			if (middleZoneModel != null)
			{
				var currentTemperatureIndex = middleZoneModel.GetTemperatureRange().IndexOf(middleZoneModel.TargetTemperature);

				_temperaturePicker = new PickerDialog(Context, middleZoneModel.GetTemperatureRangeLocalized().ToArray(), currentTemperatureIndex);
			}
			else
			{
				return;
			}

			_temperaturePicker.PickerSelected += HandleMiddleZoneTemperaturePickerOk;
			_temperaturePicker.Show();
		}

		/// <summary>
		/// Same as the upper-zone tap, for LowerZoneIndex with its own OK handler.
		/// </summary>
		private void _lowerZoneTemperatureView_Click(object sender, System.EventArgs e)
		{
			var lowerZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.LowerZoneIndex);
			if (lowerZoneModel != null)
			{
				var currentTemperatureIndex = lowerZoneModel.GetTemperatureRange().IndexOf(lowerZoneModel.TargetTemperature);
				_temperaturePicker = new PickerDialog(Context, lowerZoneModel.GetTemperatureRangeLocalized().ToArray(), currentTemperatureIndex);
			}
			else
			{
				return;
			}

			_temperaturePicker.PickerSelected += HandleLowerZoneTemperaturePickerOk;
			_temperaturePicker.Show();
		}

		private async void HandleLowerZoneTemperaturePickerOk(object sender, PickerDialog.PickerSelectionEventArgs e)
		{
			var lowerZoneModel = ViewModel.GetCoolingZone(T33WineTemperatureCabinetViewModel.LowerZoneIndex);
			lowerZoneModel.TargetTemperature = lowerZoneModel.GetTemperatureRange()[e.Selection];
			await ViewModel.UpdateTargetTemperatureInCloud(T33WineTemperatureCabinetViewModel.LowerZoneIndex, (short)lowerZoneModel.TargetTemperature);
			_temperaturePicker.PickerSelected -= HandleLowerZoneTemperaturePickerOk;

		}

		#endregion View Callbacks

		/// <summary>
		/// A device update refreshes only the zone contents, not visibility or editability.
		/// </summary>
		protected override void _update_Device() => _update_WineCoolerDetails();

		protected override void _update_Visibility()
		{
			// The header and zone view of each section always get the same visibility, taken from
			// the inherited section checks.
			SetVisibility(_upperZoneHeaderView, UpperZoneTemperatureSection());
			SetVisibility(_upperZoneView, UpperZoneTemperatureSection());
			SetVisibility(_middleZoneHeaderView, MiddleZoneTemperatureSection());
			SetVisibility(_middleZoneView, MiddleZoneTemperatureSection());
			SetVisibility(_lowerZoneHeaderView, LowerZoneTemperatureSection());
			SetVisibility(_lowerZoneView, LowerZoneTemperatureSection());
			// The light buttons follow their own fields instead of a section check.
			_lightOnButton.Visibility = GetVisibilityForField(Field.LightOnButton);
			_lightOffButton.Visibility = GetVisibilityForField(Field.LightOffButton);

			// Called here so that every visibility pass also refreshes which zones are editable.
			_update_IsEditable();
		}
	}
}
