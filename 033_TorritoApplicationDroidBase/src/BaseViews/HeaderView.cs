/*
 * Inflates the header layout into this view and keeps its title text view. Text reads the title
 * and SetHeader writes it; both check _title first, so the getter gives null and the setter does
 * nothing when the title view was never found.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>A section header: one title line (layout baseview_header).</summary>
    public class HeaderView : LinearLayout
    {
        private TextView _title;

        public HeaderView(Context context) : base(context)
        {
            Initialize(context);
        }

        public HeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// This constructor doesn't inflate anything, so _title stays null here.
        /// </summary>
        protected HeaderView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The header's title.</summary>
        public string Text
        {
            get => _title?.Text;
            set => SetHeader(value);
        }

        public void SetHeader(string header)
        {
            if (_title != null)
            {
                _title.Text = header;
            }
        }

        private void Initialize(Context context)
        {
            // With true the inflated layout is attached to this view and root is this view itself,
            // so FindViewById searches the new children.
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_header, this, true);
            _title = root.FindViewById<TextView>(Resource.Id.baseview_header_title);
        }
    }
}
