/*
 * Shows the oven's appliance tab: it inflates its layout, hands the loading view to the base class
 * and writes fixed text into one text view. CreateInstance packs the fabrication number and the
 * device's type and protocol version into the arguments. The update overrides do nothing, so view
 * model changes leave this view as it is.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.DeviceDetailsViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs;
using Torrito.Application.Base.ViewModels.DeviceDetails.TabViewModels;
using Torrito.Application.Droid.BaseViews.RotaryButton;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.H7000Oven.TabFragments
{
    /// <summary>
    /// H7000ApplianceFragment
    /// </summary>
    public class H7000ApplianceFragment :
        BaseGen7000DeviceDetailsFragment<H7000ApplianceViewModel>
    {
        /// <summary>
        /// The tab's view model comes from the appliances module's locator, as the other tabs'
        /// do, not from the details factory (which makes the oven's tabbed view model).
        /// </summary>
        public H7000ApplianceFragment() : base(Application.Base.ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService) { }

        /// <summary>
        /// OnCreateView
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with attachToRoot false, because the framework attaches the returned view.
            var view = inflater.Inflate(Resource.Layout.devicedetails_h7000_appliance_fragment, container, false);

            // Gives the base class the view to use as its loading indicator.
            LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);

            // Writes a fixed string that does not come from the view model.
            TextView helloText = view.FindViewById<TextView>(Resource.Id.hello_world);
            helloText.Text = "Hello World !";

            return view;
        }

        /// <summary>
        /// CreateInstance
        /// </summary>
        public static H7000ApplianceFragment CreateInstance(string fabricationNumber)
        {
            // Uses the same argument layout as G7000AutoStartFragment: the fabrication number,
            // plus the device type and protocol version as integers.
            var device = Application.Base.GlobalAppContext.Instance.DeviceRepository
                .GetManagedDevice(fabricationNumber);
            var arguments = new Bundle();
            arguments.PutString(FabricationNumberParameter, fabricationNumber);
            arguments.PutInt(DeviceTypeParameter, (int)device?.Device.DeviceIdentification.DeviceType);
            arguments.PutInt(DeviceProtocolTypeParameter, (int)device?.Device.DeviceIdentification.ProtocolVersion);

            // RetainInstance keeps this fragment object when the activity is recreated.
            return new H7000ApplianceFragment
            {
                Arguments = arguments,
                RetainInstance = true
            };
        }
        /// <summary>
        /// _update_all
        /// </summary>
        protected override void _update_all()
        {
        }

        /// <summary>
        /// _update_Device
        /// </summary>

        protected override void _update_Device()
        {
        }

        /// <summary>
        /// _update_Visibility
        /// </summary>
        protected override void _update_Visibility()
        {
        }
    }

}
