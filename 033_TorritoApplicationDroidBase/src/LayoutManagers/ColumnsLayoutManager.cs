/*
 * Lays out a RecyclerView's items in a fixed number of equal-width columns, stacking them from the
 * top. OnLayoutChildren measures every adapter item in order and places it under the current
 * bottom of its column. An item that is full span, or that has no LayoutParameters, starts below
 * the tallest column and moves every column's bottom down. The per-column bottoms live only for
 * one layout pass. The item's LayoutParameters say where it goes, and GenerateDefaultLayoutParams
 * supplies them when none are set.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;

namespace Torrito.Application.Droid.Base.LayoutManagers
{
    /// <summary>
    /// Lays items out in a fixed number of columns: each item goes under the last one in the column
    /// its layout parameters name; a full-span item goes under all columns and starts a new row.
    /// </summary>
    public class ColumnsLayoutManager : RecyclerView.LayoutManager
    {
        public ColumnsLayoutManager(int columnCount, int columnSpacing)
        {
            // Clamping to at least 1 keeps the division in OnLayoutChildren valid, so a count of 0
            // or -2 becomes one column.
            ColumnCount = Math.Max(1, columnCount);
            ColumnSpacing = columnSpacing;
        }

        public int ColumnCount { get; }

        /// <summary>Space between two columns, in pixels.</summary>
        public int ColumnSpacing { get; }

        public int MarginLeft { get; set; }

        public int MarginRight { get; set; }

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            // Default parameters leave IsFullSpan false and ColumnIndex 0, so such an item goes in
            // the first column.
            return new LayoutParameters(new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
        }

        public override bool CanScrollVertically() => true;

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            DetachAndScrapAttachedViews(recycler);
            // Space left after the padding and margins. It is clamped to 0 when they exceed the
            // width.
            var available = Math.Max(0, Width - PaddingLeft - PaddingRight - MarginLeft - MarginRight);
            // Example: 960 available, 3 columns, spacing 30 gives (960 - 60) / 3 = 300. Integer
            // division drops any leftover pixels.
            var columnWidth = (available - ColumnSpacing * (ColumnCount - 1)) / ColumnCount;
            // Each entry is the next free y in its column, starting at the top padding.
            var columnBottoms = new int[ColumnCount];
            for (var i = 0; i < ColumnCount; i++)
            {
                columnBottoms[i] = PaddingTop;
            }

            // Every item is laid out in every pass, not just the ones on screen.
            for (var position = 0; position < state.ItemCount; position++)
            {
                var view = recycler.GetViewForPosition(position);
                AddView(view);
                MeasureChild(view, 0, 0);
                var parameters = view.LayoutParameters as LayoutParameters;
                // The bottom margin counts toward the item's height so the next item sits below
                // it. The calls that place the view subtract it again, so it stays outside the
                // view's own bounds.
                var height = GetDecoratedMeasuredHeight(view) + (parameters?.BottomMargin ?? 0);
                var left = PaddingLeft + MarginLeft;
                // Parameters of any other type count as full span.
                if (parameters == null || parameters.IsFullSpan)
                {
                    // Example: bottoms {100, 250, 180} put the item at 250, and every column then
                    // ends at 250 plus its height.
                    var top = Max(columnBottoms);
                    LayoutDecorated(view, left, top, left + available, top + height - (parameters?.BottomMargin ?? 0));
                    for (var i = 0; i < ColumnCount; i++)
                    {
                        columnBottoms[i] = top + height;
                    }

                    continue;
                }

                // The index is clamped into range, so 5 with 3 columns becomes 2 and -1 becomes 0.
                var column = Math.Max(0, Math.Min(ColumnCount - 1, parameters.ColumnIndex));
                // Example: column 2 with width 300 and spacing 30 starts 660 pixels past the left
                // padding and margin.
                left += column * (columnWidth + ColumnSpacing);
                var columnTop = columnBottoms[column];
                // A full-size item still only pushes down its own column's bottom.
                var width = parameters.NeedsFullSize ? available : columnWidth;
                LayoutDecorated(view, left, columnTop, left + width, columnTop + height - parameters.BottomMargin);
                columnBottoms[column] = columnTop + height;
            }

            // Drops any scrapped views that this pass did not reuse.
            recycler.Clear();
        }

        private static int Max(IEnumerable<int> values)
        {
            // Starting from 0 gives 0 for an empty sequence.
            var max = 0;
            foreach (var value in values)
            {
                max = Math.Max(max, value);
            }

            return max;
        }

        /// <summary>Where an item goes: its column, or all columns.</summary>
        public class LayoutParameters : RecyclerView.LayoutParams
        {
            /// <summary>
            /// A null source falls back to match-parent width and wrap-content height.
            /// </summary>
            public LayoutParameters(ViewGroup.LayoutParams source)
                : base(source ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent))
            {
            }

            /// <summary>The item spans all columns.</summary>
            public bool IsFullSpan { get; set; }

            /// <summary>
            /// Out-of-range values are clamped into a valid column at layout time.
            /// </summary>
            public int ColumnIndex { get; set; }

            /// <summary>The item takes the whole width though it stays in its column.</summary>
            public bool NeedsFullSize { get; set; }
        }
    }
}
