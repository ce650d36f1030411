using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace Torrito.Appliances.Droid.Decorators
{
    /// <summary>
    /// Spacing of the beans grid: a horizontal gap between the columns and a vertical gap below
    /// every row but the first.
    /// </summary>
    public class BeansListItemDecorator : RecyclerView.ItemDecoration
    {
        private readonly int _columns;
        private readonly int _horizontalSpacing;
        private readonly int _verticalSpacing;

        public BeansListItemDecorator(int columns, int horizontalSpacing, int verticalSpacing)
        {
            _columns = columns < 1 ? 1 : columns;
            _horizontalSpacing = horizontalSpacing;
            _verticalSpacing = verticalSpacing;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            var position = parent.GetChildAdapterPosition(view);
            if (position < 0)
            {
                return;
            }

            var column = position % _columns;
            // Each column gives up an equal share of the gaps, so all columns keep one width.
            outRect.Left = column * _horizontalSpacing / _columns;
            outRect.Right = _horizontalSpacing - (column + 1) * _horizontalSpacing / _columns;
            outRect.Top = position >= _columns ? _verticalSpacing : 0;
        }
    }
}
