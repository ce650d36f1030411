using System.ComponentModel;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.ViewModels.ListItems;

namespace Torrito.Application.Droid.Base.Views.ViewHolders
{
    /// <summary>A list row showing a key and its value; a changed value is shown again.</summary>
    public class BindableKeyValueViewHolder : BindableViewHolder<KeyValueItemViewModel>
    {
        private readonly TextView _keyTextView;
        private readonly TextView _valueTextView;

        public BindableKeyValueViewHolder(View itemView) : base(itemView)
        {
            _keyTextView = itemView.FindViewById<TextView>(Resource.Id.bindable_keyvalue_item_keytextview);
            _valueTextView = itemView.FindViewById<TextView>(Resource.Id.bindable_keyvalue_item_valuetextview);
        }

        /// <summary>
        /// Both texts are set for each new view model; a null view model clears them.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            _keyTextView.Text = ViewModel?.Key;
            _valueTextView.Text = ViewModel?.Value;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // Only Value is watched, so a changed Key shows only when a view model is set again.
            if (e.PropertyName == nameof(KeyValueItemViewModel.Value))
            {
                _valueTextView.Text = ViewModel?.Value;
            }
        }
    }
}
