using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// A title (key) and its value, laid out by the layout the subclass names; an editable view is
    /// clickable.
    /// </summary>
    public abstract class TitleValueView : LinearLayout
    {
        protected TitleValueView(Context context, IAttributeSet attrs, int layout, int keyId, int valueId) : base(context, attrs)
        {
            var root = LayoutInflater.From(context).Inflate(layout, this, true);
            KeyTextView = root.FindViewById<TextView>(keyId);
            ValueTextView = root.FindViewById<TextView>(valueId);
        }

        protected TitleValueView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView KeyTextView { get; private set; }

        public TextView ValueTextView { get; private set; }

        public bool IsEditable { get; private set; }

        public TitleValueView SetKey(string key)
        {
            KeyTextView.Text = key;
            return this;
        }

        public TitleValueView SetValue(string value)
        {
            ValueTextView.Text = value;
            return this;
        }

        /// <summary>An editable view reacts to clicks and shows its value enabled.</summary>
        public TitleValueView SetIsEditable(bool isEditable)
        {
            IsEditable = isEditable;
            Clickable = isEditable;
            Enabled = isEditable;
            ValueTextView.Enabled = isEditable;
            return this;
        }
    }
}
