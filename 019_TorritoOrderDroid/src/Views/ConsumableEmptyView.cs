/*
 * Builds the placeholder shown when there are no consumables. It is a RelativeLayout that inflates
 * its own content and exposes the shop button and three labels as public fields for callers to
 * fill in and hook up. Every constructor that takes a Context runs Initialize, and Dispose
 * releases the managed wrappers of the child views.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Torrito.Order.Droid.Views
{
	[Register ("Torrito.Order.Droid.Views.ConsumableEmptyView")]
	public class ConsumableEmptyView : RelativeLayout
	{
		private ImageView _imageView;
		/// <summary>
		/// The public fields are null until Initialize finds them, and they stay null if no
		/// inflater is returned or the layout lacks an id.
		/// </summary>
		public Button ShopButton;
		public TextView HeadlineLabel;
		public TextView DescriptionLabel;
		public TextView NoteLabel;
		private View _contentView;

		public ConsumableEmptyView (Context context) : base (context)
		{
			Initialize ();
		}

		public ConsumableEmptyView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public ConsumableEmptyView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		public ConsumableEmptyView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
			Initialize ();
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; it skips Initialize,
		/// so all view fields stay null on this path.
		/// </summary>
		public ConsumableEmptyView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{ }

		private void Initialize ()
		{
			var inflater = Context.GetSystemService ("layout_inflater") as LayoutInflater;
			if (inflater != null)
			{
				// Inflate with this as root attaches the layout's views to this layout and returns
				// it, so the lookups below search the new children.
				_contentView = inflater.Inflate(Resource.Layout.consumable_empty_content, this);
				_imageView = _contentView.FindViewById<ImageView>(Resource.Id.shopImageView);
				ShopButton = _contentView.FindViewById<Button> (Resource.Id.shopButton);
				HeadlineLabel = _contentView.FindViewById<TextView>(Resource.Id.shopTitleView);
				NoteLabel = _contentView.FindViewById<TextView>(Resource.Id.noteTextView);
				DescriptionLabel = _contentView.FindViewById<TextView>(Resource.Id.shopDescriptionView);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Each field is set to null after disposal, so a repeated Dispose call skips it
			// through the null-conditional operator.
			if (disposing)
			{
				_imageView?.Dispose();
				_imageView = null;

				ShopButton?.Dispose();
				ShopButton = null;

				HeadlineLabel?.Dispose();
				HeadlineLabel = null;

				DescriptionLabel?.Dispose();
				DescriptionLabel = null;


				NoteLabel?.Dispose();
				NoteLabel = null;
			}
			base.Dispose(disposing);
		}
	}
}
