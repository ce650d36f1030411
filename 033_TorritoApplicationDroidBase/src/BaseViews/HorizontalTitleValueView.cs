using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// A row with a title (key) on the left and its value on the right (layout
    /// baseview_horizontal_titlevalue); an editable row is clickable.
    /// </summary>
    public class HorizontalTitleValueView : LinearLayout
    {
        public HorizontalTitleValueView(Context context) : base(context)
        {
            Initialize(context);
        }

        public HorizontalTitleValueView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected HorizontalTitleValueView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView KeyTextView { get; private set; }

        public TextView ValueTextView { get; private set; }

        public bool IsEditable { get; private set; }

        public HorizontalTitleValueView SetKey(string key)
        {
            KeyTextView.Text = key;
            return this;
        }

        public HorizontalTitleValueView SetValue(string value)
        {
            ValueTextView.Text = value;
            return this;
        }

        /// <summary>An editable row reacts to clicks and shows its value enabled.</summary>
        public HorizontalTitleValueView SetIsEditable(bool isEditable)
        {
            IsEditable = isEditable;
            Clickable = isEditable;
            Enabled = isEditable;
            ValueTextView.Enabled = isEditable;
            return this;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_horizontal_titlevalue, this, true);
            KeyTextView = root.FindViewById<TextView>(Resource.Id.baseview_hor_keyval_title);
            ValueTextView = root.FindViewById<TextView>(Resource.Id.baseview_hor_keyval_value);
        }
    }
}
