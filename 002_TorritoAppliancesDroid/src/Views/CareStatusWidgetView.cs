/*
 * Shows one care status item as three texts (bottom text, title and care status number) plus a
 * CareStatusGraphView that receives the same item. Content is pushed when Item changes and again
 * on attach. Each update skips children that cannot be found, so an item set before the children
 * exist is still shown once the view is attached.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Widget;
using Torrito.Appliances.Models.CoffeMaker;

namespace Torrito.Appliances.Droid.Views
{
    [Register("Torrito.Appliances.Droid.Views.CareStatusWidgetView")]
    public class CareStatusWidgetView : ConstraintLayout
    {
        private TextView _bottomTextView;
        private TextView _titleTextView;
        private TextView _numberTextView;
        private CareStatusGraphView _graphView;
        private CareStatusWidgetItem _item;

        /// <summary>
        /// Each child reference is cached after its first successful lookup and kept until Dispose.
        /// </summary>
        protected TextView BottomTextView => _bottomTextView ?? (_bottomTextView = FindViewById<TextView>(Resource.Id.coffeemaker_carestatus_bottom_textview));
        protected TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.coffeemaker_carestatus_widget_header));
        protected TextView NumberTextView => _numberTextView ?? (_numberTextView = FindViewById<TextView>(Resource.Id.coffeemaker_care_status_number));
        protected CareStatusGraphView GraphView => _graphView ?? (_graphView = FindViewById<CareStatusGraphView>(Resource.Id.coffeemaker_carestatus_widget_graph));

        public CareStatusWidgetItem Item
        {
            get { return _item; }
            set
            {
                // Setting the same item skips the update; setting null clears all three texts and
                // the graph.
                if (_item == value)
                {
                    return;
                }

                _item = value;
                UpdateContent();
            }
        }

        public CareStatusWidgetView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CareStatusWidgetView(Context context) : base(context)
        {
        }

        public CareStatusWidgetView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CareStatusWidgetView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            UpdateContent();
        }

        private void UpdateContent()
        {
            BottomTextView?.SetText(Item?.Text, TextView.BufferType.Normal);
            TitleTextView?.SetText(Item?.Title, TextView.BufferType.Normal);
            NumberTextView?.SetText(Item?.CareStatusText, TextView.BufferType.Normal);

            if (GraphView != null)
            {
                GraphView.Item = Item;
            }
        }

        /// <summary>
        /// Only the cached managed wrappers are disposed and cleared; the base class then disposes
        /// this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bottomTextView?.Dispose();
                _bottomTextView = null;

                _titleTextView?.Dispose();
                _titleTextView = null;

                _numberTextView?.Dispose();
                _numberTextView = null;

                _graphView?.Dispose();
                _graphView = null;
            }

            base.Dispose(disposing);
        }
    }
}
