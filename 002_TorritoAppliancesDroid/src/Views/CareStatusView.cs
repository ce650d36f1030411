/*
 * Lays out a headline and a horizontal row of care status widget views, one per item in Widgets,
 * each taking an equal share of the measured width. Setting Widgets first grows or shrinks the
 * child list to match the item count. UpdateWidgets then hands each child its item and sets widths
 * and right margins. UpdateWidgets runs on width change, attach, measure and layout requests, and
 * returns early until the widgets layout is found, a width is known and the counts match. A null
 * or empty list removes all children and hides the whole view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Models.CoffeMaker;

namespace Torrito.Appliances.Droid.Views
{
    [Register("Torrito.Appliances.Droid.Views.CareStatusView")]
    public class CareStatusView : ConstraintLayout
    {
        private int? _width;
        private TextView _headerTextView;
        private LinearLayout _widgetsLayout;
        private IList<CareStatusWidgetItem> _widgets;
        private string _headline;

        /// <summary>
        /// Width from the last measure spec; null until the first OnMeasure. A change reapplies the
        /// child widths.
        /// </summary>
        protected int? CurrentWidth
        {
            get { return _width; }
            set
            {
                if (_width == value)
                {
                    return;
                }

                _width = value;
                UpdateWidgets();
            }
        }

        /// <summary>
        /// Each child lookup is cached once it finds a view; while FindViewById returns null, the
        /// lookup is retried on the next access.
        /// </summary>
        protected TextView HeaderTextView => _headerTextView ?? (_headerTextView = FindViewById<TextView>(Resource.Id.coffeemaker_carestatus_header));
        protected LinearLayout WidgetsLayout => _widgetsLayout ?? (_widgetsLayout = FindViewById<LinearLayout>(Resource.Id.coffeemaker_carestatus_widgets));

        public IList<CareStatusWidgetItem> Widgets
        {
            get { return _widgets; }
            // Children are added or removed before updating, because UpdateWidgets does nothing
            // while the child count and item count differ.
            set
            {
                _widgets = value;
                CreateWidgetsIfNeeded();
                UpdateWidgets();
            }
        }
        public string Headline
        {
            get { return _headline; }
            set
            {
                _headline = value;
                HeaderTextView?.SetText(_headline, TextView.BufferType.Normal);
            }
        }

        public CareStatusView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CareStatusView(Context context) : base(context)
        {
        }

        public CareStatusView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CareStatusView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            if (string.IsNullOrWhiteSpace(_headline))
            {
                _headline = string.Empty;
            }

            HeaderTextView?.SetText(_headline, TextView.BufferType.Normal);
            UpdateWidgets();
        }

        public override void RequestLayout()
        {
            base.RequestLayout();
            UpdateWidgets();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Recording the width before base.OnMeasure lets new child widths be set before the
            // children are measured in this pass.
            CurrentWidth = MeasureSpec.GetSize(widthMeasureSpec);

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            UpdateWidgets();
        }

        private void CreateWidgetsIfNeeded()
        {
            if (WidgetsLayout == null)
            {
                return;
            }

            // true != Widgets?.Any() holds for both a null list and an empty one.
            if (true != Widgets?.Any())
            {
                WidgetsLayout.RemoveAllViews();
                Visibility = ViewStates.Gone;
                return;
            }

            // Only the missing children are inflated, so existing views keep their items; with 2
            // children and 4 items, two more are inflated.
            if (WidgetsLayout.ChildCount < Widgets.Count)
            {
                var inflater = LayoutInflater.From(Context);

                for (var i = WidgetsLayout.ChildCount; i < Widgets.Count; i++)
                {
                    var view = inflater.Inflate(Resource.Layout.coffeemaker_care_status_widget_view, WidgetsLayout, false) as CareStatusWidgetView;
                    WidgetsLayout.AddView(view);
                }
            }
            else if (WidgetsLayout.ChildCount > Widgets.Count)
            {
                // Surplus children are removed from the end; each item is cleared first so the
                // widget and its graph drop the reference before the wrapper is disposed.
                for (var i = WidgetsLayout.ChildCount - 1; i >= Widgets.Count; i--)
                {
                    var view = (CareStatusWidgetView)WidgetsLayout.GetChildAt(i);
                    view.Item = null;
                    WidgetsLayout.RemoveView(view);
                    view.Dispose();
                }
            }

            // A Gone view is never measured, so it must be visible again before a width can arrive.
            Visibility = ViewStates.Visible;
        }

        private void UpdateWidgets()
        {
            // A null list with zero children passes this check and is then hidden by the next one;
            // a width must be known either way.
            if (WidgetsLayout == null || CurrentWidth == null || (Widgets?.Count ?? 0) != WidgetsLayout.ChildCount)
            {
                return;
            }

            if (true != Widgets?.Any())
            {
                WidgetsLayout.RemoveAllViews();
                Visibility = ViewStates.Gone;

                return;
            }

            for (var i = 0; i < Widgets.Count; i++)
            {
                var item = Widgets[i];
                var view = (CareStatusWidgetView)WidgetsLayout.GetChildAt(i);
                view.Item = item;
            }

            Visibility = ViewStates.Visible;

            var spacing = Context.Resources.GetDimensionPixelSize(Resource.Dimension.coffeemaker_care_status_widget_spacing);
            // For width 1000 px, 20 px padding each side, 16 px spacing and 3 items: (1000 - 40 -
            // 32) / 3 = 309 px each, with integer division dropping any remainder.
            var widgetsWidth = (CurrentWidth.Value - PaddingRight - PaddingLeft - (Widgets.Count - 1) * spacing) / Widgets.Count;

            SetChildrenMargins(widgetsWidth, spacing);
        }
        private void SetChildrenMargins(int widgetsWidth, int spacing)
        {
            var childCount = WidgetsLayout?.ChildCount ?? 0;

            for (int i = 0; i < childCount; i++)
            {
                if (WidgetsLayout.GetChildAt(i) is CareStatusWidgetView view && view.LayoutParameters is ViewGroup.MarginLayoutParams parameters)
                {
                    parameters.Width = widgetsWidth;
                    parameters.SetMargins(0, 0, 0, 0);

                    // Only the last child has no right margin, so n widths plus n - 1 spacings
                    // fill the padded width.
                    var needsRightMargin = i < childCount - 1;
                    if (needsRightMargin)
                    {
                        parameters.SetMargins(0, 0, spacing, 0);
                    }

                    view.LayoutParameters = parameters;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the managed wrappers of the cached children and clears the caches.
            if (disposing)
            {
                _headerTextView?.Dispose();
                _headerTextView = null;

                _widgetsLayout?.Dispose();
                _widgetsLayout = null;
            }

            base.Dispose(disposing);
        }
    }
}
