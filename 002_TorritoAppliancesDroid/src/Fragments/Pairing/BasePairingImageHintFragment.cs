/*
 * Generic hint step showing a headline, an image and a description, all read from the view model
 * once when the view is created. Later changes in the view model do not appear until the view is
 * built again.
 */
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class BasePairingImageHintFragment : BasePairingFragment<BasePairingImageHintViewModel>
    {
        /// <summary>
        /// The three views looked up in OnCreateView must exist in this layout.
        /// </summary>
        protected override int ContentLayoutId => Resource.Layout.pairing_base_image_hint;
        
        public BasePairingImageHintFragment(BasePairingImageHintViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            view.FindViewById<TextView>(Resource.Id.pairing_base_image_hint_heading_textview).Text = ViewModel.Headline;
            view.FindViewById<ImageView>(Resource.Id.pairing_base_image_hint_imageview).SetImageResource(ViewModel.Image, Context);
            view.FindViewById<TextView>(Resource.Id.pairing_base_image_hint_description_textview).Text = ViewModel.Description;

            return view;
        }
    }
}
