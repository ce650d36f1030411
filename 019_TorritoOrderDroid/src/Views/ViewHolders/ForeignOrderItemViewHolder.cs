/*
 * Shows one product of the foreign order list with title, description, image, favourite toggle and
 * a counter with increase and reduce buttons. Binding copies the view model's values into the
 * views. The click handlers are wired once in the constructor; they change the currently bound
 * view model directly and then refresh only the affected view. Because holders are reused, each
 * tap acts on the view model set last.
 */
using System;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Order.ViewModels.ForeignOrder;

namespace Torrito.Order.Droid.Views.ViewHolders
{
    public class ForeignOrderItemViewHolder : BindableViewHolder<ForeignOrderItemViewModel>
    {

        private TextView _title;
        private TextView _description;
        private TextView _count;
        private ImageView _favouriteImageView;
        private ImageView _productImageView;
        private ImageView _increaseImageView;
        private ImageView _reduceImageView;

        public ForeignOrderItemViewHolder (View itemView) : base (itemView)
        {
            this._title = (TextView)itemView.FindViewById (Resource.Id.titleTextView);
            this._description = (TextView)itemView.FindViewById (Resource.Id.descriptionTextView);
            this._count = (TextView)itemView.FindViewById(Resource.Id.countTextView);
            this._favouriteImageView = (ImageView)itemView.FindViewById(Resource.Id.favouriteImageView);
            this._productImageView = (ImageView)itemView.FindViewById(Resource.Id.productImageView);
            this._increaseImageView = (ImageView)itemView.FindViewById(Resource.Id.increaseImageView);
            this._reduceImageView = (ImageView)itemView.FindViewById(Resource.Id.reduceImageView);

            // Handlers are subscribed once per holder, not per binding, so rebinding to another
            // item adds no duplicate handlers.
            _favouriteImageView.Click += _favouriteImageView_Click;
            _increaseImageView.Click += _increaseImageView_Click;
            _reduceImageView.Click += _reduceImageView_Click;
        }

        protected ForeignOrderItemViewHolder (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();

            _title.Text = ViewModel.Title;
            _description.Text = ViewModel.DetailedDescription;
            _count.Text = ViewModel.Count.ToString();
            _productImageView.SetDrawable(ViewModel.Image);

            UpdateCounter();

            // The favourite icon is recomputed on each bind, so a reused holder does not keep the
            // previous item's icon.
            ToggleFavouriteImageIcon();
        }

        private void _favouriteImageView_Click(object sender, System.EventArgs e)
        {
            // The view model is flipped first and the icon is then read back from it, so icon and
            // state agree.
            ViewModel.IsFavourite = !ViewModel.IsFavourite;
            ToggleFavouriteImageIcon();
        }

        private void ToggleFavouriteImageIcon()
        {
            if(ViewModel.IsFavourite)
            {
                _favouriteImageView.SetImageResource(Resource.Drawable.ic_favourite_selected);
            }
            else
            {
                _favouriteImageView.SetImageResource(Resource.Drawable.ic_favourite_deselected);
            }
        }

        private void _increaseImageView_Click (object sender, System.EventArgs e)
        {
            // Example: with Count at 3, a tap on increase makes it 4 and the label shows 4; reduce
            // subtracts one the same way, for example from 1 to 0.
            ViewModel.Count++;
            UpdateCounter();
        }

        private void _reduceImageView_Click (object sender, System.EventArgs e)
        {
            ViewModel.Count--;
            UpdateCounter();
        }

        private void UpdateCounter()
        {
            // Only the count label is refreshed; the other views keep what binding set.
            _count.Text = this.ViewModel.Count.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // The view wrappers are released and nulled only on a managed Dispose call.
            if (disposing)
            {
                _title?.Dispose();
                _title = null;

                _description?.Dispose();
                _description = null;

                _count?.Dispose();
                _count = null;

                _productImageView?.Dispose();
                _productImageView = null;

                _increaseImageView?.Dispose();
                _increaseImageView = null;

                _reduceImageView?.Dispose();
                _reduceImageView = null;
            }

            base.Dispose(disposing);
        }
    }
}
