/*
 * Step where the user picks a model type from a list of strings, or taps a link for an unknown
 * model. OnCreateView hands the view model's list to the adapter and sets up the RecyclerView.
 * While the fragment is resumed, adapter selections are written to SelectedModelType and link taps
 * call UnknownModelLinkTextSelected. The adapter is created in the constructor, so it and its
 * SelectedItem outlive a rebuilt view.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectApplianceModelTypeFragment : BasePairingFragment<SelectApplianceModelTypeViewModel>
    {
        private ApplianceModelTypeAdapter _adapter;
        private TextView _unknownModelTextView;

        protected override int ContentLayoutId => Resource.Layout.pairing_base_recyclerview;

        public SelectApplianceModelTypeFragment(SelectApplianceModelTypeViewModel viewModel) : base(viewModel)
        {
            _adapter = new ApplianceModelTypeAdapter();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The adapter keeps a reference to the view model's list, not a copy.
            _adapter.ItemResults = ViewModel.ApplianceModels;            
            var layoutManager = new LinearLayoutManager(this.Activity);
            var decoration = new DividerItemDecoration(this.Activity, DividerItemDecoration.Vertical);

            var recyclerview = view.FindViewById<RecyclerView>(Resource.Id.pairing_base_recyclerview);
            recyclerview.SetLayoutManager(layoutManager);
            recyclerview.AddItemDecoration(decoration);
            recyclerview.SetAdapter(_adapter);
            // Keeps as many off-screen row views as there are items at this point; items added
            // later are not counted.
            recyclerview.SetItemViewCacheSize(_adapter.ItemCount);

            _unknownModelTextView = view.FindViewById<TextView>(Resource.Id.pairing_base_recyclerview_textview);
            // The shared layout's text view is made visible here and serves as the unknown-model
            // link.
            _unknownModelTextView.Visibility = ViewStates.Visible;
            _unknownModelTextView.Text = ViewModel.UnknownModelLinkText;
            // Refreshes the rows for the list just assigned, in case the adapter already held rows
            // from an earlier view.
            _adapter.NotifyDataSetChanged();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            _adapter.SelectionChanged += _adapter_SelectionChanged;
            _unknownModelTextView.Click += _unknownModelTextView_Clicked;            
        }

        public override void OnPause()
        {
            base.OnPause();
            _adapter.SelectionChanged -= _adapter_SelectionChanged;
            _unknownModelTextView.Click -= _unknownModelTextView_Clicked;
        }

        private void _adapter_SelectionChanged(object sender, String e)
        {
            // Receives null when the selected row is unchecked, so the view model sees deselection
            // too.
            ViewModel.SelectedModelType = e;
        }

        private void _unknownModelTextView_Clicked(object sender, EventArgs e)
        {
            ViewModel.UnknownModelLinkTextSelected();
        }
    }
}
