/*
 * Pairing step that shows only the view model's Description, in the single text view of a shared
 * layout. The text is set once when the view is created, so later changes to Description appear
 * only when the view is rebuilt.
 */
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews.TextViews;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class GenericPairingHowTo2Fragment : BasePairingFragment<GenericPairingHowTo2ViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_base_single_textview_layout;

        public GenericPairingHowTo2Fragment(GenericPairingHowTo2ViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            view.FindViewById<TextView>(Resource.Id.pairing_base_single_textview_layout_textview).Text = ViewModel.Description;
            return view;
        }
    }
}
