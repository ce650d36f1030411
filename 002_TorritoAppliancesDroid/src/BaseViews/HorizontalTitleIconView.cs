/*
 * Inflates a title text and an icon into this row and exposes both views, together with chainable
 * setters, so a caller can write SetTitle(x).SetIconDrawable(y). Both public constructors run
 * Initialize; the JNI-handle constructor does not, so on that path TitleTextView and IconView are
 * not filled.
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
    /// A clickable row with a title and an icon (layout baseview_horizontal_titleicon).
    /// </summary>
    public class HorizontalTitleIconView : LinearLayout
    {
        public HorizontalTitleIconView(Context context) : base(context)
        {
            Initialize(context);
        }

        public HorizontalTitleIconView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected HorizontalTitleIconView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView TitleTextView { get; private set; }

        public ImageView IconView { get; private set; }

        public HorizontalTitleIconView SetTitle(string title)
        {
            TitleTextView.Text = title;
            return this;
        }

        public HorizontalTitleIconView SetIconDrawable(int resId)
        {
            IconView.SetImageResource(resId);
            return this;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_horizontal_titleicon, this, true);
            TitleTextView = root.FindViewById<TextView>(Resource.Id.baseview_hor_titleicon_title);
            IconView = root.FindViewById<ImageView>(Resource.Id.baseview_hor_titleicon_icon);
            // Makes the row itself take taps, so a caller can attach Click to the whole row rather
            // than to the title or the icon alone.
            Clickable = true;
        }
    }
}
