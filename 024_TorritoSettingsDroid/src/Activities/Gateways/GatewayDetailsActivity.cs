/*
 * Sets up a toolbar with an Up arrow, then fills its content frame with a GatewayDetailsFragment.
 * The fragment is made for the host name read from the intent extra under
 * GatewayDetailsFragment.GatewayHostNameKey.
 */
using Android.App;
using Android.OS;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Views;
using Torrito.Settings.Droid.Fragments.Gateways;

namespace Torrito.Settings.Droid.Activities.Gateways
{
    /// <summary>Shows the details of the gateway whose host name its intent carries.</summary>
    [Activity]
    public class GatewayDetailsActivity : BaseViewModelActivity<ViewModelBase>
    {
        /// <summary>
        /// The activity binds no view model of its own; the hosted fragment gets one from the
        /// settings locator.
        /// </summary>
        public GatewayDetailsActivity() : base((ViewModelBase)null)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.settings_gateway_details_activity);
            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.settings_gateway_details_toolbar));
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            // A missing extra gives a null host name, which the fragment keeps in its arguments
            // and later hands unchanged to LoadGateway.
            var hostName = Intent?.GetStringExtra(GatewayDetailsFragment.GatewayHostNameKey);
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.settings_gateway_details_content, GatewayDetailsFragment.CreateInstance(hostName))
                .Commit();
        }
    }
}
