// Stand-in for the Android support library (Android.Support.V7.Widget, .V7.Widget.Helper). A
// RecyclerView not sized yet is laid out at the phone's screen size (DisplayMetrics); its layout
// manager places the rows (the stand-in's own managers create and bind a view holder for every item:
// nothing scrolls off screen, nothing renders); adapter notifications lay it out again.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        Adapter adapter;
        LayoutManager layoutManager;
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<IOnItemTouchListener> touchListeners = new List<IOnItemTouchListener>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly Recycler recycler;
        bool inLayout;

        public RecyclerView(Context context) : base(context) { recycler = new Recycler(this); }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { recycler = new Recycler(this); }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { recycler = new Recycler(this); }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { recycler = new Recycler(this); }

        public bool HasFixedSize { get; set; }
        public int ScrollState { get; private set; }
        public ItemAnimator ItemAnimatorValue { get; set; }
        public OnFlingListener FlingListener { get; internal set; }
        public int ItemViewCacheSize { get; private set; }

        public event EventHandler<ScrollEventArgs> Scroll;
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public Adapter GetAdapter() => adapter;
        public LayoutManager GetLayoutManager() => layoutManager;

        public void SetAdapter(Adapter value)
        {
            if (adapter != null) { adapter.Observers.Remove(this); adapter.OnDetachedFromRecyclerView(this); }
            adapter = value;
            if (adapter != null) { adapter.Observers.Add(this); adapter.OnAttachedToRecyclerView(this); }
            LayoutItems();
        }

        /// <summary>
        /// The flag is ignored and the call is a plain SetAdapter, which detaches the old adapter
        /// and lays out every item again.
        /// </summary>
        public void SwapAdapter(Adapter value, bool removeAndRecycleExistingViews) => SetAdapter(value);

        public void SetLayoutManager(LayoutManager value)
        {
            layoutManager?.SetRecyclerView(null);
            layoutManager = value;
            layoutManager?.SetRecyclerView(this);
            LayoutItems();
        }

        public void SetHasFixedSize(bool value) => HasFixedSize = value;
        public void SetItemViewCacheSize(int size) => ItemViewCacheSize = size;
        public void SetItemAnimator(ItemAnimator animator) => ItemAnimatorValue = animator;
        public void AddItemDecoration(ItemDecoration decor) { decorations.Add(decor); }
        /// <summary>
        /// A negative index makes Insert throw here; the support library appends the decoration
        /// when the index is negative.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor, int index) { decorations.Insert(Math.Min(index, decorations.Count), decor); }
        public void RemoveItemDecoration(ItemDecoration decor) => decorations.Remove(decor);
        public int ItemDecorationCount => decorations.Count;
        public void AddOnItemTouchListener(IOnItemTouchListener listener) => touchListeners.Add(listener);
        public void RemoveOnItemTouchListener(IOnItemTouchListener listener) => touchListeners.Remove(listener);
        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public void RemoveOnScrollListener(OnScrollListener listener) => scrollListeners.Remove(listener);
        public void ClearOnScrollListeners() => scrollListeners.Clear();

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            foreach (var l in touchListeners.ToArray())
                if (l.OnInterceptTouchEvent(this, e)) { l.OnTouchEvent(this, e); return true; }
            return base.DispatchTouchEvent(e);
        }

        public void ScrollToPosition(int position) => layoutManager?.ScrollToPosition(position);
        /// <summary>
        /// This jumps at once through the layout manager with no animation and no scroll callbacks,
        /// unlike the support library, which animates the scroll.
        /// </summary>
        public void SmoothScrollToPosition(int position) => ScrollToPosition(position);
        /// <summary>
        /// The distance is applied at once, and the scroll state goes from dragging straight back
        /// to idle; the support library animates the scroll and reports the settling state while it
        /// runs.
        /// </summary>
        public void SmoothScrollBy(int dx, int dy) => ScrollByInternal(dx, dy);

        /// <summary>Scrolls through the layout manager and tells the scroll listeners.</summary>
        internal void ScrollByInternal(int dx, int dy)
        {
            if (layoutManager == null) return;
            var state = new State(adapter?.ItemCount ?? 0);
            var x = layoutManager.CanScrollHorizontally() ? layoutManager.ScrollHorizontallyBy(dx, recycler, state) : 0;
            var y = layoutManager.CanScrollVertically() ? layoutManager.ScrollVerticallyBy(dy, recycler, state) : 0;
            SetScrollState(ScrollStateDragging);
            OnScrolled(x, y);
            foreach (var l in scrollListeners.ToArray()) l.OnScrolled(this, x, y);
            Scroll?.Invoke(this, new ScrollEventArgs(this, x, y));
            SetScrollState(ScrollStateIdle);
        }

        public bool Fling(int velocityX, int velocityY)
        {
            // Without a fling listener this always returns false; the support library flings the
            // layout itself and returns true when the velocity is above its minimum.
            if (FlingListener != null && FlingListener.OnFling(velocityX, velocityY)) return true;
            return false;
        }

        void SetScrollState(int state)
        {
            if (ScrollState == state) return;
            ScrollState = state;
            layoutManager?.OnScrollStateChanged(state);
            OnScrollStateChanged(state);
            foreach (var l in scrollListeners.ToArray()) l.OnScrollStateChanged(this, state);
            ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, state));
        }

        public virtual void OnScrollStateChanged(int state) { }
        public virtual void OnScrolled(int dx, int dy) { }

        public int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.AdapterPosition ?? NoPosition;
        public int GetChildLayoutPosition(View child) => GetChildViewHolder(child)?.LayoutPosition ?? NoPosition;
        public ViewHolder GetChildViewHolder(View child) => child == null ? null : ViewHolder.Of(child);
        public ViewHolder FindViewHolderForAdapterPosition(int position) => Children.Select(ViewHolder.Of).FirstOrDefault(h => h != null && h.AdapterPosition == position);
        public ViewHolder FindViewHolderForLayoutPosition(int position) => FindViewHolderForAdapterPosition(position);

        public override void RequestLayout()
        {
            base.RequestLayout();
            LayoutItems();
        }

        /// <summary>The layout pass, as UI work (Looper.RunOnMain): the layout manager lays out all items, decorations get their offsets.</summary>
        internal void LayoutItems() => Looper.RunOnMain(() =>
        {
            if (inLayout || adapter == null || layoutManager == null) return;
            inLayout = true;
            try
            {
                // A list not sized yet takes the phone's screen, as a match_parent list on a phone does.
                if (Width == 0 || Height == 0) Layout(0, 0, Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels);
                var state = new State(adapter.ItemCount);
                layoutManager.OnLayoutChildren(recycler, state);
                foreach (var child in Children.ToArray())
                    foreach (var d in decorations) d.GetItemOffsets(new Rect(), child, this, state);
                var canvas = new Canvas();
                foreach (var d in decorations) { d.OnDraw(canvas, this, state); d.OnDrawOver(canvas, this, state); }
            }
            finally { inLayout = false; }
        });

        internal Adapter CurrentAdapter => adapter;
        internal Recycler CurrentRecycler => recycler;

        public abstract class ViewHolder : Java.Lang.Object
        {
            static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, ViewHolder> holders = new System.Runtime.CompilerServices.ConditionalWeakTable<View, ViewHolder>();

            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new ArgumentException("itemView may not be null");
                holders.Remove(itemView);
                holders.Add(itemView, this);
            }

            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal static ViewHolder Of(View view) => view != null && holders.TryGetValue(view, out var h) ? h : null;

            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = NoPosition;
            /// <summary>
            /// Layout position always equals adapter position in this stub; in the support library
            /// the two can differ while adapter updates are waiting for the next layout.
            /// </summary>
            public int LayoutPosition => AdapterPosition;
            public int Position => AdapterPosition;
            public int OldPosition { get; internal set; } = NoPosition;
            public int ItemViewType { get; internal set; }
            public long ItemId { get; internal set; } = NoPosition;
            public bool IsRecyclable { get; private set; } = true;
            public void SetIsRecyclable(bool recyclable) => IsRecyclable = recyclable;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new List<RecyclerView>();
            readonly List<AdapterDataObserver> dataObservers = new List<AdapterDataObserver>();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder(holder, position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => NoPosition;
            public bool HasStableIds { get; private set; }
            public void SetHasStableIds(bool hasStableIds) => HasStableIds = hasStableIds;
            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView) { }
            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView) { }
            public virtual void OnViewRecycled(Java.Lang.Object holder) { }
            public virtual void OnViewAttachedToWindow(Java.Lang.Object holder) { }
            public virtual void OnViewDetachedFromWindow(Java.Lang.Object holder) { }
            public virtual bool OnFailedToRecycleView(Java.Lang.Object holder) => false;

            public void RegisterAdapterDataObserver(AdapterDataObserver observer) => dataObservers.Add(observer);
            public void UnregisterAdapterDataObserver(AdapterDataObserver observer) => dataObservers.Remove(observer);

            /// <summary>Makes a holder for a position and binds it (what the recycler does for the layout manager).</summary>
            public ViewHolder CreateViewHolder(ViewGroup parent, int viewType)
            {
                ViewHolder holder;
                using (Android.Content.Res.ResourceTable.Owner(this)) holder = OnCreateViewHolder(parent, viewType);
                holder.ItemViewType = viewType;
                return holder;
            }

            public void BindViewHolder(ViewHolder holder, int position)
            {
                holder.OldPosition = holder.AdapterPosition;
                holder.AdapterPosition = position;
                if (HasStableIds) holder.ItemId = GetItemId(position);
                // The payload list is always empty here, even after NotifyItemChanged with a
                // payload; the support library passes on the payloads that were notified.
                OnBindViewHolder(holder, position, new List<Java.Lang.Object>());
            }

            void Changed(Action<AdapterDataObserver> tell) => Looper.RunOnMain(() =>
            {
                foreach (var o in dataObservers.ToArray()) tell(o);
                foreach (var r in Observers.ToArray()) r.LayoutItems();
            });

            public void NotifyDataSetChanged() => Changed(o => o.OnChanged());
            public void NotifyItemChanged(int position) => Changed(o => o.OnItemRangeChanged(position, 1));
            public void NotifyItemChanged(int position, Java.Lang.Object payload) => Changed(o => o.OnItemRangeChanged(position, 1));
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed(o => o.OnItemRangeChanged(positionStart, itemCount));
            public void NotifyItemRangeChanged(int positionStart, int itemCount, Java.Lang.Object payload) => Changed(o => o.OnItemRangeChanged(positionStart, itemCount));
            public void NotifyItemInserted(int position) => Changed(o => o.OnItemRangeInserted(position, 1));
            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed(o => o.OnItemRangeInserted(positionStart, itemCount));
            public void NotifyItemRemoved(int position) => Changed(o => o.OnItemRangeRemoved(position, 1));
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Changed(o => o.OnItemRangeRemoved(positionStart, itemCount));
            public void NotifyItemMoved(int fromPosition, int toPosition) => Changed(o => o.OnItemRangeMoved(fromPosition, toPosition, 1));
        }

        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged() { }
            public virtual void OnItemRangeChanged(int positionStart, int itemCount) { }
            public virtual void OnItemRangeInserted(int positionStart, int itemCount) { }
            public virtual void OnItemRangeRemoved(int positionStart, int itemCount) { }
            public virtual void OnItemRangeMoved(int fromPosition, int toPosition, int itemCount) { }
        }

        public class State : Java.Lang.Object
        {
            internal State(int itemCount) { ItemCount = itemCount; }
            public int ItemCount { get; }
            public bool IsPreLayout => false;
            public bool WillRunPredictiveAnimations() => false;
        }

        /// <summary>Hands out bound views for positions, reusing scrapped holders of the same type.</summary>
        public class Recycler : Java.Lang.Object
        {
            readonly RecyclerView owner;
            readonly List<ViewHolder> scrap = new List<ViewHolder>();

            internal Recycler(RecyclerView owner) { this.owner = owner; }

            public IList<ViewHolder> ScrapList => scrap.ToList();

            public View GetViewForPosition(int position)
            {
                var adapter = owner.CurrentAdapter;
                var type = adapter.GetItemViewType(position);
                var holder = scrap.FirstOrDefault(h => h.ItemViewType == type && h.AdapterPosition == position)
                             ?? scrap.FirstOrDefault(h => h.ItemViewType == type);
                if (holder != null) scrap.Remove(holder);
                else holder = adapter.CreateViewHolder(owner, type);
                // A holder is rebound even when it comes back from scrap at its own position,
                // whereas the support library reuses a valid scrapped view for its position
                // without binding it again.
                adapter.BindViewHolder(holder, position);
                return holder.ItemView;
            }

            public void RecycleView(View view)
            {
                var holder = ViewHolder.Of(view);
                if (holder == null) return;
                if (view.Parent is ViewGroup g) g.RemoveView(view);
                owner.CurrentAdapter?.OnViewRecycled(holder);
                scrap.Add(holder);
            }

            internal void Scrap(View view)
            {
                var holder = ViewHolder.Of(view);
                if (holder != null) scrap.Add(holder);
            }

            public void Clear() => scrap.Clear();
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            RecyclerView recyclerView;

            protected LayoutManager() { }
            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal void SetRecyclerView(RecyclerView value) => recyclerView = value;

            public abstract LayoutParams GenerateDefaultLayoutParams();
            public virtual bool CanScrollHorizontally() => false;
            public virtual bool CanScrollVertically() => false;
            public virtual int ScrollHorizontallyBy(int dx, Recycler recycler, State state) => 0;
            public virtual int ScrollVerticallyBy(int dy, Recycler recycler, State state) => 0;
            public virtual void ScrollToPosition(int position) { }
            public virtual void OnScrollStateChanged(int state) { }
            public virtual void OnAdapterChanged(Adapter oldAdapter, Adapter newAdapter) { }
            public virtual bool SupportsPredictiveItemAnimations() => false;
            public virtual bool IsAutoMeasureEnabled => true;
            public virtual Android.OS.IParcelable OnSaveInstanceState() => null;
            public virtual void OnRestoreInstanceState(Android.OS.IParcelable state) { }

            /// <summary>Default layout: every item, one after another.</summary>
            public virtual void OnLayoutChildren(Recycler recycler, State state)
            {
                DetachAndScrapAttachedViews(recycler);
                for (int i = 0; i < state.ItemCount; i++) AddView(recycler.GetViewForPosition(i));
                recycler.Clear();
            }

            public RecyclerView RecyclerViewOwner => recyclerView;
            public int ChildCount => recyclerView?.ChildCount ?? 0;
            public int ItemCount => recyclerView?.CurrentAdapter?.ItemCount ?? 0;
            public int Width => recyclerView?.Width ?? 0;
            public int Height => recyclerView?.Height ?? 0;
            public int PaddingLeft => recyclerView?.PaddingLeft ?? 0;
            public int PaddingTop => recyclerView?.PaddingTop ?? 0;
            public int PaddingRight => recyclerView?.PaddingRight ?? 0;
            public int PaddingBottom => recyclerView?.PaddingBottom ?? 0;

            public View GetChildAt(int index) => recyclerView?.GetChildAt(index);
            public void AddView(View child) => AddView(child, -1);

            public void AddView(View child, int index)
            {
                if (child.Parent is ViewGroup g) g.RemoveView(child);
                if (child.LayoutParameters == null) child.LayoutParameters = GenerateDefaultLayoutParams();
                recyclerView.AddView(child, index);
            }

            public void RemoveView(View child) => recyclerView?.RemoveView(child);
            public void RemoveAllViews() => recyclerView?.RemoveAllViews();
            /// <summary>Takes the child out of the list for a while; AttachView puts it back.</summary>
            public void DetachView(View child) => recyclerView?.RemoveView(child);
            public void AttachView(View child) => AddView(child);
            public int GetPosition(View view) => ViewHolder.Of(view)?.LayoutPosition ?? NoPosition;
            public View FindViewByPosition(int position) => recyclerView?.FindViewHolderForAdapterPosition(position)?.ItemView;
            public int GetItemViewType(View view) => ViewHolder.Of(view)?.ItemViewType ?? 0;

            public void DetachAndScrapAttachedViews(Recycler recycler)
            {
                if (recyclerView == null) return;
                for (int i = recyclerView.ChildCount - 1; i >= 0; i--)
                {
                    var v = recyclerView.GetChildAt(i);
                    recyclerView.RemoveViewAt(i);
                    recycler.Scrap(v);
                }
            }

            public void RemoveAndRecycleAllViews(Recycler recycler)
            {
                if (recyclerView == null) return;
                for (int i = recyclerView.ChildCount - 1; i >= 0; i--) recycler.RecycleView(recyclerView.GetChildAt(i));
            }

            public void RemoveAndRecycleView(View child, Recycler recycler) => recycler.RecycleView(child);

            public void MeasureChild(View child, int widthUsed, int heightUsed) => MeasureChildWithMargins(child, widthUsed, heightUsed);

            /// <summary>Measures the child at the size its layout parameters ask for: a fixed size, the list's (match_parent), else 0 (wrap_content).</summary>
            public void MeasureChildWithMargins(View child, int widthUsed, int heightUsed) =>
                child.Measure(ChildMeasureSpec(child.LayoutParameters?.Width, Width - widthUsed), ChildMeasureSpec(child.LayoutParameters?.Height, Height - heightUsed));

            /// <summary>
            /// Padding and margins are not subtracted, and wrap_content is measured at exactly 0;
            /// the support library subtracts both and measures wrap_content as at-most or
            /// unspecified.
            /// </summary>
            static int ChildMeasureSpec(int? size, int parentSize) =>
                View.MeasureSpec.MakeMeasureSpec(size >= 0 ? size.Value : size == ViewGroup.LayoutParams.MatchParent ? parentSize : 0, MeasureSpecMode.Exactly);
            /// <summary>
            /// Both layout methods place the child at the given bounds, without adding the
            /// decoration insets that the support library adds.
            /// </summary>
            public void LayoutDecorated(View child, int left, int top, int right, int bottom) => child.Layout(left, top, right, bottom);
            public void LayoutDecoratedWithMargins(View child, int left, int top, int right, int bottom) => child.Layout(left, top, right, bottom);
            public int GetDecoratedLeft(View child) => child.Left;
            public int GetDecoratedTop(View child) => child.Top;
            public int GetDecoratedRight(View child) => child.Right;
            public int GetDecoratedBottom(View child) => child.Bottom;
            public int GetDecoratedMeasuredWidth(View child) => child.MeasuredWidth;
            public int GetDecoratedMeasuredHeight(View child) => child.MeasuredHeight;

            public void OffsetChildrenHorizontal(int dx)
            {
                for (int i = 0; i < ChildCount; i++) { var c = GetChildAt(i); c.Layout(c.Left + dx, c.Top, c.Right + dx, c.Bottom); }
            }

            public void OffsetChildrenVertical(int dy)
            {
                for (int i = 0; i < ChildCount; i++) { var c = GetChildAt(i); c.Layout(c.Left, c.Top + dy, c.Right, c.Bottom + dy); }
            }

            public void RequestLayout() => recyclerView?.LayoutItems();
        }

        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(ViewGroup.MarginLayoutParams source) : base(source) { }
            public LayoutParams(LayoutParams source) : base(source) { }
            public int ViewLayoutPosition { get; internal set; }
            public int ViewAdapterPosition { get; internal set; }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration() { }
            protected ItemDecoration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) => outRect.Set(0, 0, 0, 0);
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state) { }
        }

        public abstract class ItemAnimator : Java.Lang.Object
        {
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public abstract class OnFlingListener : Java.Lang.Object
        {
            protected OnFlingListener() { }
            protected OnFlingListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract bool OnFling(int velocityX, int velocityY);
        }

        public interface IOnItemTouchListener : IJavaObject
        {
            bool OnInterceptTouchEvent(RecyclerView rv, MotionEvent e);
            void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept);
            void OnTouchEvent(RecyclerView rv, MotionEvent e);
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(RecyclerView recyclerView, int dx, int dy) { RecyclerView = recyclerView; Dx = dx; Dy = dy; }
            public RecyclerView RecyclerView { get; }
            public int Dx { get; }
            public int Dy { get; }
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(RecyclerView recyclerView, int newState) { RecyclerView = recyclerView; NewState = newState; }
            public RecyclerView RecyclerView { get; }
            public int NewState { get; }
        }
    }

    /// <summary>
    /// OnLayoutChildren is not overridden, so orientation, ReverseLayout and StackFromEnd have no
    /// effect on placement, and scrolling by a distance always reports 0, unlike the support
    /// library's linear layout manager.
    /// </summary>
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
        public bool StackFromEnd { get; set; }
        int firstVisible;

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams() => new RecyclerView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        public override bool CanScrollVertically() => Orientation == Vertical;
        /// <summary>
        /// This only records the clamped position; for example, position 7 with 5 items gives 4,
        /// and any position with 0 items gives 0. The support library also lays out again so that
        /// the item comes into view.
        /// </summary>
        public override void ScrollToPosition(int position) => firstVisible = Math.Max(0, Math.Min(position, ItemCount - 1));
        public void ScrollToPositionWithOffset(int position, int offset) => ScrollToPosition(position);
        public int FindFirstVisibleItemPosition() => ItemCount == 0 ? RecyclerView.NoPosition : firstVisible;
        public int FindFirstCompletelyVisibleItemPosition() => FindFirstVisibleItemPosition();
        /// <summary>
        /// Every item is laid out, so the last visible position is ItemCount - 1, which is -1
        /// (NoPosition) for an empty list; the support library reports the last item actually on
        /// screen.
        /// </summary>
        public int FindLastVisibleItemPosition() => ItemCount - 1;
        public int FindLastCompletelyVisibleItemPosition() => ItemCount - 1;
    }

    /// <summary>
    /// The span count and span lookup are only stored here, so a grid lays out like a single
    /// column, unlike the support library, which arranges items across spans.
    /// </summary>
    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }

        public int SpanCount { get; set; }
        public SpanSizeLookup SpanSizeLookupValue { get; private set; }
        public void SetSpanSizeLookup(SpanSizeLookup spanSizeLookup) => SpanSizeLookupValue = spanSizeLookup;

        public abstract class SpanSizeLookup : Java.Lang.Object
        {
            public abstract int GetSpanSize(int position);
            public virtual int GetSpanIndex(int position, int spanCount) => 0;
        }
    }

    public abstract class SnapHelper : RecyclerView.OnFlingListener
    {
        RecyclerView recyclerView;

        protected SnapHelper() { }
        protected SnapHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void AttachToRecyclerView(RecyclerView value)
        {
            // Any fling listener already attached is replaced here; the support library throws
            // when the list already has a different fling listener.
            if (recyclerView != null) recyclerView.FlingListener = null;
            recyclerView = value;
            if (recyclerView != null) recyclerView.FlingListener = this;
        }

        public abstract int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView);
        public abstract View FindSnapView(RecyclerView.LayoutManager layoutManager);
        public abstract int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);

        /// <summary>Snaps to the target position's view by scrolling the distance the helper works out.</summary>
        public override bool OnFling(int velocityX, int velocityY)
        {
            var lm = recyclerView?.GetLayoutManager();
            if (lm == null) return false;
            var target = FindTargetSnapPosition(lm, velocityX, velocityY);
            if (target == RecyclerView.NoPosition) return false;
            var view = lm.FindViewByPosition(target);
            if (view == null) return false;
            var distance = CalculateDistanceToFinalSnap(lm, view);
            if (distance != null && distance.Length >= 2) recyclerView.ScrollByInternal(distance[0], distance[1]);
            return true;
        }
    }

    /// <summary>
    /// This decoration adds no offsets and draws nothing in this stub; the support library offsets
    /// each item by the drawable's size and draws the divider.
    /// </summary>
    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public DividerItemDecoration(Context context, int orientation) { Orientation = orientation; }
        public int Orientation { get; }
        public Drawable Drawable { get; private set; }
        public void SetDrawable(Drawable drawable) => Drawable = drawable;
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public float Radius { get; set; }
        public float CardElevation { get; set; }
        public float MaxCardElevation { get; set; }
        public bool PreventCornerOverlap { get; set; } = true;
        public void SetContentPadding(int left, int top, int right, int bottom) => SetPadding(left, top, right, bottom);
        public void SetCardBackgroundColor(Color color) => SetBackgroundColor(color);
    }

    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
        public AppCompatButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Android.Content.Res.ColorStateList SupportBackgroundTintList { get; set; }
    }

    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context) { }
        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SwitchCompat(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected SwitchCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string TextOn { get; set; }
        public string TextOff { get; set; }
        public Android.Content.Res.ColorStateList ThumbTintList { get; set; }
        public Android.Content.Res.ColorStateList TrackTintList { get; set; }
    }

    /// <summary>Keeps its title and navigation icon and raises NavigationClick when its navigation button is pressed.</summary>
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public Drawable NavigationIcon { get; set; }
        public string NavigationContentDescription { get; set; }
        public IMenu Menu { get; } = new Android.Views.Menu();

        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void SetNavigationIcon(int resId) => NavigationIcon = new Drawable { ResourceId = resId };
        public void SetTitleTextColor(Color color) { }
        public void SetSubtitleTextColor(Color color) { }
        /// <summary>
        /// The menu resource is ignored, so Menu stays empty; the support library inflates the
        /// items into the menu.
        /// </summary>
        public void InflateMenu(int resId) { }
        public void SetContentInsetsAbsolute(int contentInsetLeft, int contentInsetRight) { }

        /// <summary>Presses the navigation button.</summary>
        public void PressNavigation() => Looper.RunOnMain(() => NavigationClick?.Invoke(this, new NavigationClickEventArgs(this)));

        public void PressMenuItem(IMenuItem item) => Looper.RunOnMain(() => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item)));

        public class NavigationClickEventArgs : EventArgs
        {
            public NavigationClickEventArgs(View view) { View = view; }
            public View View { get; }
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    /// <summary>Keeps its query and raises QueryTextChange and QueryTextSubmit.</summary>
    public class SearchView : LinearLayout
    {
        string query = string.Empty;

        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SearchView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;

        public string Query => query;
        public string QueryHint { get; set; }
        public bool Iconified { get; set; } = true;
        public int MaxWidth { get; set; }

        public void SetQuery(string value, bool submit)
        {
            query = value ?? string.Empty;
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, query));
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, query));
        }

        public void SetIconifiedByDefault(bool iconified) => Iconified = iconified;
        public void SetOnQueryTextFocusChangeListener(View.IOnFocusChangeListener listener) => SetOnFocusChangeListener(listener);
        public void OnActionViewCollapsed() { SetQuery(string.Empty, false); Iconified = true; Close?.Invoke(this, new CloseEventArgs(true)); }
        public void OnActionViewExpanded() => Iconified = false;

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }

        public class CloseEventArgs : EventArgs
        {
            public CloseEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public class PopupMenu : Android.Widget.PopupMenu
    {
        public PopupMenu(Context context, View anchor) : base(context, anchor) { }
    }
}

namespace Android.Support.V7.Widget.Helper
{
    using Android.Support.V7.Widget;

    /// <summary>Swipe and drag support: the host calls Swipe or Move to act as the user's gesture.</summary>
    public class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public const int Left = 4;
        public const int Right = 8;
        public const int Up = 1;
        public const int Down = 2;
        public const int Start = 16;
        public const int End = 32;
        public const int ActionStateIdle = 0;
        public const int ActionStateSwipe = 1;
        public const int ActionStateDrag = 2;

        readonly Callback callback;
        RecyclerView recyclerView;

        public ItemTouchHelper(Callback callback) { this.callback = callback; }

        public void AttachToRecyclerView(RecyclerView value)
        {
            recyclerView?.RemoveItemDecoration(this);
            recyclerView = value;
            recyclerView?.AddItemDecoration(this);
        }

        /// <summary>
        /// Swipe and Move call the callback directly and never consult GetMovementFlags, so a
        /// direction the callback forbids still goes through; the support library takes only
        /// allowed gestures from touch input.
        /// </summary>
        public void Swipe(RecyclerView.ViewHolder holder, int direction) => Looper.RunOnMain(() => callback.OnSwiped(holder, direction));
        public bool Move(RecyclerView.ViewHolder from, RecyclerView.ViewHolder to) => callback.OnMove(recyclerView, from, to);

        public abstract class Callback : Java.Lang.Object
        {
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);
            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);
            public virtual bool IsLongPressDragEnabled => true;
            public virtual bool IsItemViewSwipeEnabled => true;
            public virtual void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) { }
            public virtual void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState) { }
            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive) { }
            public static int MakeMovementFlags(int dragFlags, int swipeFlags) => (dragFlags << 16) | (swipeFlags << 8) | swipeFlags | dragFlags;
        }

        public abstract class SimpleCallback : Callback
        {
            readonly int dragDirs;
            readonly int swipeDirs;
            protected SimpleCallback(int dragDirs, int swipeDirs) { this.dragDirs = dragDirs; this.swipeDirs = swipeDirs; }
            public virtual int GetDragDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => dragDirs;
            public virtual int GetSwipeDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => swipeDirs;
            public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => MakeMovementFlags(GetDragDirs(recyclerView, viewHolder), GetSwipeDirs(recyclerView, viewHolder));
        }
    }
}
