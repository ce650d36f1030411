/*
 * Shows a pairing step made of a description text and a vertical list of hint strings. The
 * fragment inflates its content through the base pairing fragment, fills the description from the
 * view model and binds the view model's Hints list to a RecyclerView. The adapter creates one view
 * holder per item layout and writes each hint string into it.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Droid.Base.Extensions;
using Android.OS;

namespace Torrito.Appliances.Droid.Fragments.Pairing.Base
{
    public class BasePairingHintFragment : BasePairingFragment<BasePairingHintViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_simple_hints;

        public BasePairingHintFragment(BasePairingHintViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var layout = base.OnCreateView(inflater, container, savedInstanceState);

            layout.FindViewById<TextView>(Resource.Id.pairing_simple_hints_description).Text = ViewModel.Description;

            var recyclerView = layout.FindViewById<RecyclerView>(Resource.Id.pairing_simple_hints_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            // The adapter keeps the list reference it is given and reads from it on every bind.
            recyclerView.SetAdapter(new BasePairingHintAdapter(ViewModel.Hints));
            return layout;
        }
    }

    public class BasePairingHintAdapter : RecyclerView.Adapter
    {
        private List<string> _hints;

        /// <summary>
        /// A null hint list yields zero items, so nothing is bound.
        /// </summary>
        public override int ItemCount => _hints?.Count ?? 0;

        public BasePairingHintAdapter(List<string> hints)
        {
            _hints = hints;
        }

        /// <summary>
        /// Holders are created only by OnCreateViewHolder below, so the cast finds a
        /// BasePairingHintViewHolder.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as BasePairingHintViewHolder).Update(_hints[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false so that the RecyclerView attaches the item itself.
            var layout = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.pairing_simple_hints_item, parent, false);
            return new BasePairingHintViewHolder(layout);
        }
    }

    public class BasePairingHintViewHolder : RecyclerView.ViewHolder
    {
        private TextView _hintTextView;

        public BasePairingHintViewHolder(View itemView) : base(itemView)
        {
            _hintTextView = itemView.FindViewById<TextView>(Resource.Id.pairing_simple_hints_item_hint);
        }

        public void Update(string hint)
        {
            _hintTextView.SetSymbolText();
            _hintTextView.Text = hint;
        }
    }
}
