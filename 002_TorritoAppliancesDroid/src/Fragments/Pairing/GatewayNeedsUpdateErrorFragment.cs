/*
 * Error screen for a gateway that needs an update. Tapping the hint link parses the view model's
 * gateway web interface address as a URI and opens it with an ACTION_VIEW intent. The intent is
 * started from the activity that CurrentActivityHelper reports as current.
 */
using Android.Content;
using Android.Net;
using Android.Widget;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class GatewayNeedsUpdateErrorFragment : BaseErrorFragment<GatewayNeedsUpdateErrorViewModel>
    {
        public GatewayNeedsUpdateErrorFragment(GatewayNeedsUpdateErrorViewModel viewModel) : base(viewModel)
        {
        }

        protected override void HintView_LinkTapped(object sender, System.EventArgs e)
        {
            // The address string is parsed as it is; no check is made here.
            var uri = Uri.Parse(ViewModel.GatewayWebInterfaceAddress);
            var intent = new Intent(Intent.ActionView, uri);
            CurrentActivityHelper.CurrentActivity.StartActivity(intent);
        }
    }
}
