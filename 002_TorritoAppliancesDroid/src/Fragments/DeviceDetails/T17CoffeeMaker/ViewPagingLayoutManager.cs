/*
 * Lays out RecyclerView items as horizontally paged grids of 2 columns by 4 rows, and also allows
 * vertical scrolling. Fill detaches all children and rebuilds the visible area column by column
 * through FillColumn. FillColumn places items at unscrolled origins cached per position, shifted
 * by a scroll offset taken from where an existing child actually sits. Scroll calls clamp the
 * delta, offset the children and call Fill again. A per-gesture lock confines each drag to the
 * axis it started on. Instance state stores the first child and its horizontal offset as a
 * fraction of the width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker
{
	public class ViewPagingLayoutManager : RecyclerView.LayoutManager
	{
		#region Fields

		/// <summary>
		/// Passed to Fill; only Left and Up cause columns before the start column to be filled.
		/// </summary>
		private enum ScrollingDirection
		{
			None,
			Down,
			Up,
			Left,
			Right,
		}

		/// <summary>
		/// Eight items per page, numbered row by row: on page 0, positions 0 and 1 form the first
		/// row and 6 and 7 the last; position 8 starts page 1.
		/// </summary>
		private const int ColumnsPerPage = 2;
		private const double ItemHeightToWidthRatio = 0.429;
		private const int RowsPerColumn = 4;

		/// <summary>
		/// A non-idle scroll state arms the lock. The next scroll call fixes the axis it came on in
		/// _currentScrollDirectionIsX. Calls on the other axis then return 0 until the state goes
		/// idle.
		/// </summary>
		private bool _isNeedsScrollDirectionLock;
		private bool _isScrollDirectionLocked;
		private bool _currentScrollDirectionIsX;

		/// <summary>
		/// Set by OnRestoreInstanceState and consumed, then cleared, by the next OnLayoutChildren.
		/// </summary>
		private int? _savedPosition;
		private double? _savedScrollPositionXToWidthRatio;

		public const int ItemsPerPage = ColumnsPerPage * RowsPerColumn;

		private int ItemHeightMax { get; set; }

		#endregion

		#region Member Properties

		public int SpacingX { get; private set; }

		public int SpacingY { get; private set; }

		public int ItemWidth { get; private set; }

		public int ItemHeight { get; private set; }

		/// <summary>
		/// Fractional page index derived from the horizontal scroll offset in Fill.
		/// </summary>
		public double CurrentPage { get; private set; }

		public int PageCount { get; private set; }

		/// <summary>
		/// Largest child bottom, scroll offset included, laid out by the last Fill.
		/// </summary>
		public int BottomMostBottom { get; private set; }

		/// <summary>
		/// False only after scrolling right while the last item is attached; any other horizontal
		/// scroll or scroll-state change sets it back to true.
		/// </summary>
		public bool InterceptTouchEvent { get; private set; }

		/// <summary>
		/// Adapter positions of the attached children, in child order; the two properties below
		/// return 0 when nothing is attached.
		/// </summary>
		private int[] ChildPositions
		{
			get
			{
				var childPositions = new int[ChildCount];

				for (var i = 0; i < ChildCount; i++)
				{
					childPositions[i] = GetPosition(GetChildAt(i));
				}

				return childPositions;
			}
		}

		private int FirstChildPosition
		{
			get
			{
				var childPositions = ChildPositions;
				if (childPositions.Length == 0)
				{
					return 0;
				}

				return childPositions.Min();
			}
		}

		private int LastChildPosition
		{
			get
			{
				var childPositions = ChildPositions;
				if (childPositions.Length == 0)
				{
					return 0;
				}

				return childPositions.Max();
			}
		}

		#endregion

		#region Member Fields

		/// <summary>
		/// Unscrolled top-left of each adapter position. It is computed on first layout and then
		/// reused until the adapter changes, so later changes to the item size don't move entries
		/// already cached.
		/// </summary>
		private readonly Dictionary<int, Point> _positions = new Dictionary<int, Point>();

		#endregion

		#region Constructors

		public ViewPagingLayoutManager(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public ViewPagingLayoutManager(Android.Content.Context context)
		{
			SpacingX = (int)context.Resources.GetDimension(Resource.Dimension.devicedetails_cm7_drink_listitem_horizontal_spacing);
			SpacingY = (int)context.Resources.GetDimension(Resource.Dimension.devicedetails_cm7_drink_listitem_vertical_spacing);
			ItemHeightMax = (int)context.Resources.GetDimension(Resource.Dimension.devicedetails_cm7_drink_listitem_maxheight);
		}

		#endregion

		#region Protected Overrides

		public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
		{
			return new RecyclerView.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
		}

		public override IParcelable OnSaveInstanceState()
		{
			var bundle = new Bundle();

			var firstChildPosition = FirstChildPosition;
			var currentScrollOffset = CalculateCurrentScrollOffset(firstChildPosition);
			// Storing X as a fraction of the width lets a different width restore the same page:
			// an offset of -1080 at width 1080 is stored as -1.0 and becomes -1200 at width 1200.
			var savedScrollPositionXToWidthRatio = (double)currentScrollOffset.X / (double)Width;
			if (ChildCount > 0)
			{
				bundle.PutInt(nameof(FirstChildPosition), firstChildPosition);
				bundle.PutDouble(nameof(_savedScrollPositionXToWidthRatio), savedScrollPositionXToWidthRatio);
			}

			return bundle;
		}

		public override void OnRestoreInstanceState(IParcelable state)
		{
			_savedPosition = null;
			_savedScrollPositionXToWidthRatio = null;

			if (state is Bundle bundle)
			{
				// The -1 and NaN defaults mark missing keys; both values must be present to be
				// used.
				var firstChildPosition = bundle.GetInt(nameof(FirstChildPosition), -1);
				var savedScrollPositionXToWidthRatio = bundle.GetDouble(nameof(_savedScrollPositionXToWidthRatio), double.NaN);

				if ((firstChildPosition > -1) && !double.IsNaN(savedScrollPositionXToWidthRatio))
				{
					_savedPosition = firstChildPosition;
					_savedScrollPositionXToWidthRatio = savedScrollPositionXToWidthRatio;
				}
			}

			base.OnRestoreInstanceState(state);
		}

		public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
		{
			// With no items everything is recycled; a pre-layout pass with no children has nothing
			// to place.
			if (state.ItemCount <= 0)
			{
				RemoveAndRecycleAllViews(recycler);
				return;
			}
			else if (ChildCount <= 0 && state.IsPreLayout)
			{
				return;
			}

			Point currentScrollOffset = null;
			int? firstVisiblePosition = null;

			// Saved state is only used if its position still exists in the data.
			if (_savedPosition.HasValue && state.ItemCount > _savedPosition && _savedScrollPositionXToWidthRatio.HasValue)
			{
				firstVisiblePosition = _savedPosition.Value;

				var scrollPositionX = (int)Math.Round(_savedScrollPositionXToWidthRatio.Value * Width);

				currentScrollOffset = new Point(scrollPositionX, 0);
			}
			else if (ChildCount > 0)
			{
				firstVisiblePosition = FirstChildPosition;

				// If the data shrank below the first child, layout restarts at position 0 and Fill
				// derives the offset itself.
				if(firstVisiblePosition >= state.ItemCount)
				{
					firstVisiblePosition = 0;
				}
				else
				{
					currentScrollOffset = CalculateCurrentScrollOffset(firstVisiblePosition.Value);
				}
			}

			_savedPosition = null;
			_savedScrollPositionXToWidthRatio = null;

			// For example, 17 items give ceil(17 / 8) = 3 pages.
			PageCount = (int)Math.Ceiling(state.ItemCount / (double)ItemsPerPage);
			
			DetachAndScrapAttachedViews(recycler);
			Fill(recycler, state, ScrollingDirection.None, currentScrollOffset, firstVisiblePosition);
		}

		private int DetermineRowForPosition(int position)
		{
			var itemsPerColumnAndPage = ColumnsPerPage * RowsPerColumn;
			return (position / ColumnsPerPage) % itemsPerColumnAndPage;
		}

		public override void OnAdapterChanged(RecyclerView.Adapter oldAdapter, RecyclerView.Adapter newAdapter)
		{
			_positions.Clear();
			RemoveAllViews();

			base.OnAdapterChanged(oldAdapter, newAdapter);
		}

		private int ColumnIdForPosition(int position)
		{
			// Position 13 gives page ceil(14/8)-1 = 1 and slot 14-8 = 6, so column 1*2 + (5 % 2) =
			// 3, the right-hand column of page 1.
			var relativePage = (int)Math.Ceiling((position + 1) / (double)ItemsPerPage) - 1;
			var relativeColumnInPage = position + 1 - ItemsPerPage * relativePage;

			return relativePage * ColumnsPerPage + ((relativeColumnInPage - 1) % 2);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The offset is the reference view's decorated left and top minus its cached origin. It is
		/// (0,0) when there are no children or that position has no cached origin.
		/// </summary>
		private Point CalculateCurrentScrollOffset(int referencePosition)
		{
			if (ChildCount > 0)
			{
				Android.Views.View firstView = FindViewByPosition(referencePosition);
				if (_positions.ContainsKey(referencePosition))
				{
					Point originalPosition = _positions[referencePosition];

					return new Point(GetDecoratedLeft(firstView) - originalPosition.X, GetDecoratedTop(firstView) - originalPosition.Y);
				}
			}

			return new Point(0, 0);
		}

		/// <summary>
		/// Steps back from the first attached position to an even column, the left column of a
		/// page. If that view isn't attached, the same slot on the next page is returned.
		/// </summary>
		internal Android.Views.View DetermineChildOfFirstColumn()
		{
			if (ChildCount < 1)
			{
				return null;
			}

			int position = FirstChildPosition;
			while (ColumnIdForPosition(position) % 2 != 0)
			{
				position -= 1;
			}

			Android.Views.View firstChild = null;
			if ((firstChild = FindViewByPosition(position)) == null)
			{
				firstChild = FindViewByPosition(position + ItemsPerPage);
			}

			return firstChild;
		}

		private void Fill(RecyclerView.Recycler recycler, RecyclerView.State state, ScrollingDirection scrollingDirection, Point scrollOffset = null, int? firstChildPosition = null)
		{
			if (!firstChildPosition.HasValue)
			{
				firstChildPosition = FirstChildPosition;
			}

			if (scrollOffset == null)
			{
				scrollOffset = CalculateCurrentScrollOffset(firstChildPosition.Value);
			}

			// Every child is detached into a map by adapter position; FillColumn reattaches those
			// it still needs, and the rest are recycled at the end.
			var detachedViews = new Dictionary<int, Android.Views.View>();

			for (var i = ChildCount - 1; i >= 0; i--)
			{
				var child = GetChildAt(i);
				var position = GetPosition(child);
				detachedViews[position] = child;

				DetachView(child);
			}

			var currentHeight = Height;
			var currentWidth = Width;

			// Two items and three gaps span the width: width 1080 with SpacingX 40 gives round(960
			// / 2) = 480. ItemHeight is then min(480 * 0.429, max) = min(205, max).
			ItemWidth = (int)Math.Round((currentWidth - 3 * SpacingX) / 2.0);
			ItemHeight = (int)Math.Min(ItemWidth * ItemHeightToWidthRatio, ItemHeightMax);

			BottomMostBottom = 0;

			// Positions 0 and 1 are their own column ids; other positions are converted with
			// ColumnIdForPosition.
			var fillColumnStart = firstChildPosition <= 1 ? firstChildPosition.Value : ColumnIdForPosition(firstChildPosition.Value);

			var observedContent = FillColumn(fillColumnStart, currentWidth, scrollOffset, recycler, state, detachedViews);
			// Columns are filled forward until one lays out nothing, either because it is past the
			// last item or because it is off screen.
			for (var columnId = fillColumnStart + 1; FillColumn(columnId, currentWidth, scrollOffset, recycler, state, detachedViews); columnId++) { }

			// An offset X of -1620 at width 1080 gives page 1.5; a positive or zero offset counts
			// as page 0.
			CurrentPage = scrollOffset.X < 0 ? -scrollOffset.X / (double)currentWidth : 0.0;

			// Only when moving left (with something already laid out) or up can content appear in
			// columns before the start column, so only then are those columns filled backwards.
			if ((observedContent && scrollingDirection == ScrollingDirection.Left) || scrollingDirection == ScrollingDirection.Up)
			{
				if (fillColumnStart > 0)
				{
					for (var columnId = fillColumnStart - 1; columnId >= 0 && FillColumn(columnId, currentWidth, scrollOffset, recycler, state, detachedViews); columnId--) { }
				}
			}

			foreach (var view in detachedViews.Values)
			{
				RemoveAndRecycleView(view, recycler);
			}

			// Views still in the recycler's scrap list after filling are removed and recycled as
			// well.
			foreach (var view in recycler.ScrapList.Select(holder => holder.ItemView))
			{
				RemoveAndRecycleView(view, recycler);
			}
		}

		private bool FillColumn(int columnId, int pageWidth, Point scrollOffset, RecyclerView.Recycler recycler, RecyclerView.State state, System.Collections.Generic.IDictionary<int, Android.Views.View> recyclables)
		{
			var observedContent = false;

			if (columnId < 0)
			{
				throw new ArgumentException("Id must be greater or equal to 0", nameof(columnId));
			}

			// Column 3 gives page ceil(4/2)-1 = 1 and first position 8*1 + 1 = 9, so it holds
			// positions 9, 11, 13 and 15.
			var page = (int)(Math.Ceiling((columnId + 1) / (double)ColumnsPerPage) - 1);
			var positionForColumn = ItemsPerPage * page + (columnId % ColumnsPerPage);

			if (positionForColumn > state.ItemCount - 1)
			{
				return false;
			}

			// Stepping by ColumnsPerPage from the first position up to first + 6 covers the four
			// rows of the column.
			var lastBriefPosition = positionForColumn + ItemsPerPage - ColumnsPerPage;

			// With ItemWidth 480, SpacingX 40 and width 1080, column 3 starts at 40 + 520*1 + 1080
			// = 1640 before scrolling.
			var left = SpacingX + (ItemWidth + SpacingX) * (columnId % ColumnsPerPage) + pageWidth * page;

			var row = 1;
			for (var i = positionForColumn; i < ItemCount && i <= lastBriefPosition; i += ColumnsPerPage)
			{
				var isFirstRow = row == 1;

				int top;

				if (_positions.ContainsKey(i))
				{
					Point originalPosition = _positions[i];

					left = originalPosition.X;
					top = originalPosition.Y;
				}
				else
				{
					// Row r starts at r*SpacingY + (r-1)*ItemHeight; row 3 sits below two items
					// and three gaps.
					top = (isFirstRow ? SpacingY : (int)Math.Round(SpacingY * (double)row + ItemHeight * (row - 1)));
					_positions[i] = new Point(left, top);
				}

				// An item wholly left or right of the viewport ends the column. If it is the first
				// item, the column reports no content.
				if(left + scrollOffset.X + ItemWidth < 0 || left + scrollOffset.X > Width)
				{
					break;
				}

				var child = ReattachOrCreateView(i, recycler, recyclables);

				var childHeight = GetDecoratedMeasuredHeight(child);
				var childWidth = GetDecoratedMeasuredWidth(child);

				// Cached origins are unscrolled, so the current offset is added to both axes when
				// the child is placed.
				var bottom = top + scrollOffset.Y + childHeight;

				LayoutDecoratedWithMargins(child, left + scrollOffset.X, top + scrollOffset.Y, left + scrollOffset.X + childWidth, bottom);

				if(bottom > BottomMostBottom)
				{
					BottomMostBottom = bottom;
				}

				observedContent = true;
				row++;
			}

			return observedContent;
		}

		private Android.Views.View ReattachOrCreateView(int position, RecyclerView.Recycler recycler, System.Collections.Generic.IDictionary<int, Android.Views.View> detachedViews)
		{
			Android.Views.View child;
			// A reattached view keeps its earlier measurement; only newly obtained views are sized
			// and measured.
			if (detachedViews.TryGetValue(position, out child))
			{
				detachedViews.Remove(position);
				AttachView(child);
			}
			else
			{
				child = GetOrCreateView(position, recycler, detachedViews);
			}

			return child;
		}

		private Android.Views.View GetOrCreateView(int position, RecyclerView.Recycler recycler, System.Collections.Generic.IDictionary<int, Android.Views.View> detachedViews = null)
		{
			Android.Views.View child = null;
			if (detachedViews != null && detachedViews.ContainsKey(position))
			{
				child = detachedViews[position];
				detachedViews.Remove(position);
			}
			else
			{
				// New views are forced to ItemWidth by ItemHeight before measuring, so every cell
				// has the grid's size whatever the item layout asks for.
				child = recycler.GetViewForPosition(position);

				AddView(child);

				var lp = child.LayoutParameters;
				lp.Height = ItemHeight;
				lp.Width = ItemWidth;
				child.LayoutParameters = lp;

				MeasureChildWithMargins(child, 0, 0);
			}

			return child;
		}

		#endregion

		#region Public Methods

		public override int ScrollVerticallyBy(int dy, RecyclerView.Recycler recycler, RecyclerView.State state)
		{
			if (_isNeedsScrollDirectionLock)
			{
				_isScrollDirectionLocked = true;
				_isNeedsScrollDirectionLock = false;
				_currentScrollDirectionIsX = false;
			}

			if (_isScrollDirectionLocked && _currentScrollDirectionIsX)
			{
				return 0;
			}

			if (ChildCount < 1)
			{
				return 0;
			}

			var scrollingDirection = dy > 0 ? ScrollingDirection.Down : ScrollingDirection.Up;

			var firstChild = GetChildAt(0);
			// Child index 7 is taken as the bottom of the grid once eight or more children are
			// attached; otherwise the last child is used.
			var lastChild = GetChildAt(ChildCount < ItemsPerPage ? ChildCount - 1 : 7);

			if (scrollingDirection == ScrollingDirection.Down)
			{
				// Scrolling down, lastChild should never appear over screen
				var lastVisible = GetDecoratedBottom(lastChild) + SpacingY - Height;
				// The bottom may come up to SpacingY above the view's bottom edge: bottom 1900,
				// SpacingY 20 and height 1800 leave 120, so a dy of 200 becomes 120.
				dy = Math.Min(dy, Math.Max(lastVisible, 0));
			}
			else
			{
				// Scrolling up, firstChild visible, no whitespace over screen
				var firstVisible = GetDecoratedTop(firstChild) - SpacingY;
				// Moving up stops once the first child's top is SpacingY below the view's top
				// edge; a top already at or below that allows no upward movement.
				dy = Math.Max(dy, Math.Min(0, firstVisible));
			}

			OffsetChildrenVertical(-dy);

			Fill(recycler, state, scrollingDirection);

			return dy;
		}

		public override int ScrollHorizontallyBy(int dx, RecyclerView.Recycler recycler, RecyclerView.State state)
		{
			if (_isNeedsScrollDirectionLock)
			{
				_isScrollDirectionLocked = true;
				_isNeedsScrollDirectionLock = false;
				_currentScrollDirectionIsX = true;
			}

			if (_isScrollDirectionLocked && !_currentScrollDirectionIsX)
			{
				return 0;
			}

			if (ChildCount < 1)
			{
				return 0;
			}

			var scrollingDirection = dx > 0 ? ScrollingDirection.Right : ScrollingDirection.Left;

			var firstChildPosition = FirstChildPosition;
			var lastChildPosition = LastChildPosition;

			// First and last page are judged by whether position 0 or the final position is
			// attached; the delta is clamped only in those cases.
			var isFirstPage = firstChildPosition == 0;
			var isLastPage = lastChildPosition == state.ItemCount - 1;

			var firstChild = FindViewByPosition(firstChildPosition);
			var lastChild = FindViewByPosition(lastChildPosition);

			if (scrollingDirection == ScrollingDirection.Right)
			{
				if (isLastPage)
				{
					// Scrolling right, lastChild should never appear before screen end
					var lastVisible = GetDecoratedRight(lastChild) + SpacingX - Width;
					// On the last page the last child's right edge may come up to SpacingX from
					// the view's right edge, and no further.
					dx = Math.Min(dx, Math.Max(lastVisible, 0));
				}

				InterceptTouchEvent = !isLastPage;
			}
			else
			{
				if (isFirstPage)
				{
					// Scrolling left, firstChild never left of screen
					var firstVisible = GetDecoratedLeft(firstChild) - SpacingX;
					dx = Math.Max(dx, Math.Min(0, firstVisible));
				}

				InterceptTouchEvent = true;
			}

			// Children are moved first and Fill then uses their new places to derive the offset
			// and add or recycle columns.
			OffsetChildrenHorizontal(-dx);

			Fill(recycler, state, scrollingDirection);

			return dx;
		}

		public override bool CanScrollVertically()
		{
			return true;
		}

		public override bool CanScrollHorizontally()
		{
			return true;
		}

		public override void OnScrollStateChanged(int state)
		{
			InterceptTouchEvent = true;

			// Idle clears the lock and returns without calling the base method; any other state
			// arms a new lock for the next gesture.
			if (state == RecyclerView.ScrollStateIdle)
			{
				_isNeedsScrollDirectionLock = false;
				_isScrollDirectionLocked = false;
				return;
			}
			else
			{
				_isNeedsScrollDirectionLock = true;
				_isScrollDirectionLocked = false;
			}
				
			base.OnScrollStateChanged(state);
		}
		
		#endregion
	}
}
