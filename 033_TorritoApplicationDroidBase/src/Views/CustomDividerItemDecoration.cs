using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>A one-dp line under every item of a list but the last.</summary>
    public class CustomDividerItemDecoration : RecyclerView.ItemDecoration
    {
        public CustomDividerItemDecoration(Context context)
        {
            // At least one pixel, because 1 dp could round to 0 on a low-density screen.
            DividerHeight = System.Math.Max(1, LayoutHelper.ConvertDPToPixels(context, 1));
        }

        public int DividerHeight { get; }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            var position = parent.GetChildAdapterPosition(view);
            // A view with no adapter position, such as one being removed, gets no divider, and
            // neither does the last item.
            var isLast = position == RecyclerView.NoPosition || position >= state.ItemCount - 1;
            outRect.Set(0, 0, 0, isLast ? 0 : DividerHeight);
        }
    }
}
