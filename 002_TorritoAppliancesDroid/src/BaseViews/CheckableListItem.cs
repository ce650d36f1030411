/*
 * An Android row view that inflates its own layout into itself and exposes the title text and
 * check box, so callers can set the text, the checked state and the enabled state.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.BaseViews
{
    /// <summary>
    /// A list row with a title and a check mark (layout baseview_checkable_listItem).
    /// </summary>
    public class CheckableListItem : LinearLayout
    {
        public CheckableListItem(Context context) : base(context)
        {
            Initialize(context);
        }

        public CheckableListItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object. No inflation happens here, so only
        /// the other two constructors set HeaderTextView and CheckBox.
        /// </summary>
        protected CheckableListItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView HeaderTextView { get; private set; }

        public CheckBox CheckBox { get; private set; }

        public void SetHeader(string header)
        {
            HeaderTextView.Text = header;
        }

        public void SetSelected(bool isSelected)
        {
            CheckBox.Checked = isSelected;
        }

        /// <summary>
        /// The enabled state is set on the row and on both child views.
        /// </summary>
        public void SetEnabled(bool isEnabled)
        {
            Enabled = isEnabled;
            HeaderTextView.Enabled = isEnabled;
            CheckBox.Enabled = isEnabled;
        }

        private void Initialize(Context context)
        {
            // With attachToRoot true the inflated views become children of this row and the call
            // returns this row, so the lookups search those children.
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_checkable_listItem, this, true);
            HeaderTextView = root.FindViewById<TextView>(Resource.Id.baseview_checkable_listitem_title);
            CheckBox = root.FindViewById<CheckBox>(Resource.Id.baseview_checkable_listitem_check);
        }
    }
}
