/*
 * Shows a pairing step that consists of a single image. After the base pairing fragment inflates
 * the content layout, the image view is filled from the resource name in ImageResource.
 */
using Torrito.Appliances.ViewModels.Pairing;

using Android.Views;
using Android.Widget;
using Android.OS;
using Torrito.Application.Droid.Base.Extensions;

namespace Torrito.Appliances.Droid.Fragments.Pairing.Base
{
    public class BasePairingImageFragment : BasePairingFragment<BasePairingImageViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_base_image_layout;
        public string ImageResource => ViewModel.ImageResource;

        public BasePairingImageFragment(BasePairingImageViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var layout = base.OnCreateView(inflater, container, savedInstanceState);

            // The image comes from a string resource name through the SetImageResource extension,
            // which also receives the Context.
            layout.FindViewById<ImageView>(Resource.Id.pairing_base_image_layout_imageView).SetImageResource(ImageResource, Context);
            return layout;
        }
    }
}
