/*
 * Adds a fixed top offset only to item views whose id is consumable_status_title; other views keep
 * the base offsets.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace Torrito.Appliances.Droid.Decorators
{
	public class StatusMarginDecorator: RecyclerView.ItemDecoration
	{
	    readonly int _topMargin;

        public StatusMarginDecorator(int topMargin)
        {
            _topMargin = topMargin;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            if (view.Id != Resource.Id.consumable_status_title) return;
            // Only the top offset changes; the left, right and bottom offsets stay as the base
            // call set them.
            outRect.Top = _topMargin;
        }
    }
}
