using Android.Views;
using Android.Widget;
using Torrito.Application.Base.ViewModels.ListItems;

namespace Torrito.Application.Droid.Base.Views.ViewHolders
{
    /// <summary>A list row showing a text with a subtitle below it.</summary>
    public class BindableTextSubtitleViewHolder : BindableViewHolder<TextSubtitleItemViewModel>
    {
        private readonly TextView _titleTextView;
        private readonly TextView _subtitleTextView;

        public BindableTextSubtitleViewHolder(View itemView) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.bindable_titlesubtitle_item_titleview);
            _subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.bindable_titlesubtitle_item_subtitleview);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // A null ViewModel leaves both texts null, so a row rebound without data shows nothing
            // from its previous item.
            _titleTextView.Text = ViewModel?.Text;
            _subtitleTextView.Text = ViewModel?.Subtitle;
        }
    }
}
