/*
 * Step where the user picks an appliance type. The view model's Appliances list backs an
 * ApplianceTypeAdapter that is kept across view rebuilds. While the fragment is resumed, every
 * change of the adapter's selection is written to SelectedApplianceType, including null when the
 * selection is cleared. TrackScreen runs on every resume, not only the first.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectApplianceTypeFragment : BasePairingFragment<SelectApplianceTypeViewModel>
    {
        private ApplianceTypeAdapter _adapter;

        protected override int ContentLayoutId => Resource.Layout.pairing_base_recyclerview;

        public SelectApplianceTypeFragment(SelectApplianceTypeViewModel viewModel) : base(viewModel)
        {
            _adapter = new ApplianceTypeAdapter();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The adapter holds the view model's list itself, so items added to that list show
            // only after a later NotifyDataSetChanged.
            _adapter.ItemResults = ViewModel.Appliances;
            var layoutManager = new LinearLayoutManager(this.Activity);
            var decoration = new DividerItemDecoration(this.Activity, DividerItemDecoration.Vertical);

            var recyclerview = view.FindViewById<RecyclerView>(Resource.Id.pairing_base_recyclerview);
            recyclerview.SetLayoutManager(layoutManager);
            recyclerview.AddItemDecoration(decoration);
            recyclerview.SetAdapter(_adapter);
            recyclerview.SetItemViewCacheSize(_adapter.ItemCount);
            _adapter.NotifyDataSetChanged();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            _adapter.SelectionChanged += _adapter_SelectionChanged;

            ViewModel.TrackScreen();
        }

        public override void OnPause()
        {
            base.OnPause();

            // Paired with the subscription in OnResume, so each resume leaves exactly one handler
            // attached.
            _adapter.SelectionChanged -= _adapter_SelectionChanged;
        }
        
        private void _adapter_SelectionChanged(object sender, ApplianceSelection e)
        {
            ViewModel.SelectedApplianceType = e;
        }
    }
}
