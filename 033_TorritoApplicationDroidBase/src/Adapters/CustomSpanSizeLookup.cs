using System.Collections.Generic;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Application.Droid.Base.Adapters
{
    /// <summary>
    /// Span sizes for a grid of items under headers: an item of one of the item layouts takes one
    /// span, a header (and any other row) takes the whole row. The row has two spans on a large
    /// tablet held upright, three when it lies, one on smaller screens.
    /// </summary>
    public class CustomSpanSizeLookup : GridLayoutManager.SpanSizeLookup
    {
        private readonly RecyclerView.Adapter _adapter;
        private readonly List<int> _headerLayoutIds;
        private readonly List<int> _layoutIds;

        public CustomSpanSizeLookup(OrientationEnum orientation, SizeFactorEnum sizeFactor, RecyclerView.Adapter adapter, List<int> headerLayoutIds, List<int> layoutIds)
        {
            _adapter = adapter;
            _headerLayoutIds = headerLayoutIds ?? new List<int>();
            _layoutIds = layoutIds ?? new List<int>();
            SpanCount = sizeFactor != SizeFactorEnum.TwoTimesDefaultSize ? 1 : orientation == OrientationEnum.Vertical ? 2 : 3;
        }

        /// <summary>The spans in a row.</summary>
        public int SpanCount { get; }

        public override int GetSpanSize(int position)
        {
            var viewType = _adapter?.GetItemViewType(position) ?? 0;
            if (_headerLayoutIds.Contains(viewType))
            {
                return SpanCount;
            }

            return _layoutIds.Contains(viewType) ? 1 : SpanCount;
        }
    }
}
