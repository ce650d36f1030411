/*
 * Builds the placeholder shown when the foreign order list is empty. It is a RelativeLayout that
 * inflates foreign_order_empty_content into itself and exposes the title and info labels as public
 * fields. Every Context constructor runs Initialize; the runtime constructor taking a Java
 * reference does not, so both labels stay null.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Order.Droid.Views
{
    [Register("Torrito.Order.Droid.Views.ForeignOrderEmptyView")]
    public class ForeignOrderEmptyView : RelativeLayout
	{
		public TextView TitleTextView;
        public TextView InfoTextView;
		private View _contentView;

        public ForeignOrderEmptyView (Context context): base (context)
		{
			Initialize ();
		}

        public ForeignOrderEmptyView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

        public ForeignOrderEmptyView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

        public ForeignOrderEmptyView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
			Initialize ();
		}

        public ForeignOrderEmptyView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		private void Initialize () {
			var inflater = Context.GetSystemService ("layout_inflater") as LayoutInflater;
			// When no layout inflater is returned, nothing is inflated and both labels remain
			// null.
			if (inflater != null) {
                _contentView = inflater.Inflate (Resource.Layout.foreign_order_empty_content, this);
                TitleTextView = _contentView.FindViewById<TextView> (Resource.Id.titleTextView);
                InfoTextView = _contentView.FindViewById<TextView> (Resource.Id.infoTextView);
			}
		}
	}
}
