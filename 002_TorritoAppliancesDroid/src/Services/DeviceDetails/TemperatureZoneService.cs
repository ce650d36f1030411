/*
 * Shows or hides one cooling zone's header and temperature view according to its view model, then
 * fills them with the zone's title and temperatures.
 */
using Android.App;
using Android.Views;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Droid.BaseViews;

namespace Torrito.Appliances.Droid.Services.DeviceDetails
{
    public class TemperatureZoneService
    {
        public TemperatureZoneService()
        {
        }

        public void UpdateTemperatureZoneView(CoolingZoneViewModel coolingZoneViewModel, HeaderView headerView, TemperatureZoneView temperatureZoneView)
        {
            // A missing zone hides both views and returns before any view-model value is read.
            if (coolingZoneViewModel == null)
            {
                headerView.Visibility = ViewStates.Gone;
                temperatureZoneView.Visibility = ViewStates.Gone;
                return;
            }
            // When IsVisible is false the views are hidden but still receive the title and
            // temperatures.
            headerView.Visibility = coolingZoneViewModel.IsVisible ? ViewStates.Visible : ViewStates.Gone;
            headerView.SetHeader(coolingZoneViewModel.Title);
            temperatureZoneView.Visibility = coolingZoneViewModel.IsVisible ? ViewStates.Visible : ViewStates.Gone;
            temperatureZoneView.SetTargetTemperature(coolingZoneViewModel.TargetTemperatureLocalized);
            temperatureZoneView.SetCurrentTemperature(coolingZoneViewModel.CurrentTemperatureLocalized);
            // Editing is enabled only when the range offers a choice: a range of one value, or of
            // none, leaves the zone read-only.
            temperatureZoneView.SetIsEditable(coolingZoneViewModel.GetTemperatureRange().Count > 1);

        }
    }
}
