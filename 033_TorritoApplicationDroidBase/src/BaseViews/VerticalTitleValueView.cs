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
    /// A title (key) with its value under it (layout baseview_vertical_titlevalue); an editable
    /// view is clickable.
    /// </summary>
    public class VerticalTitleValueView : LinearLayout
    {
        public VerticalTitleValueView(Context context) : base(context)
        {
            Initialize(context);
        }

        public VerticalTitleValueView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected VerticalTitleValueView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView KeyTextView { get; private set; }

        public TextView ValueTextView { get; private set; }

        public bool IsEditable { get; private set; }

        public VerticalTitleValueView SetKey(string key)
        {
            KeyTextView.Text = key;
            return this;
        }

        public VerticalTitleValueView SetValue(string value)
        {
            ValueTextView.Text = value;
            return this;
        }

        public VerticalTitleValueView SetIsEditable(bool isEditable)
        {
            IsEditable = isEditable;
            Clickable = isEditable;
            Enabled = isEditable;
            ValueTextView.Enabled = isEditable;
            return this;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_vertical_titlevalue, this, true);
            KeyTextView = root.FindViewById<TextView>(Resource.Id.baseview_ver_keyval_key);
            ValueTextView = root.FindViewById<TextView>(Resource.Id.baseview_ver_keyval_value);
        }
    }
}
