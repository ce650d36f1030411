// Stand-in for the Android support library (Android.Support.V4.Content, .View, .Widget). Nothing renders.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => (context?.Resources ?? new Resources()).GetColor(id).ToArgb();
        public static Drawable GetDrawable(Context context, int id) => (context?.Resources ?? new Resources()).GetDrawable(id);
        public static ColorStateList GetColorStateList(Context context, int id) => ColorStateList.ValueOf(new Color(GetColor(context, id)));
        /// <summary>
        /// Every permission reads as granted here, whatever is asked; the library checks the
        /// context's actual grant.
        /// </summary>
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => Android.Content.PM.Permission.Granted;
    }
}

namespace Android.Support.V4.View
{
    public static class ViewCompat
    {
        static readonly Dictionary<Android.Views.View, string> transitionNames = new Dictionary<Android.Views.View, string>();
        public static void SetTransitionName(Android.Views.View view, string transitionName) { lock (transitionNames) transitionNames[view] = transitionName; }
        public static string GetTransitionName(Android.Views.View view) { lock (transitionNames) return transitionNames.TryGetValue(view, out var n) ? n : null; }
        public static void SetElevation(Android.Views.View view, float elevation) => view.Elevation = elevation;
    }

    public static class MenuItemCompat
    {
        public static Android.Views.View GetActionView(IMenuItem item) => item?.ActionView;
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal event EventHandler Changed;

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException("Required method destroyItem was not overridden");
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual float GetPageWidth(int position) => 1f;
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Holds the current page's item (instantiated through the adapter) and raises page events.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int currentItem = -1;
        Java.Lang.Object currentObject;
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public event EventHandler<PageScrolledEventArgs> PageScrolled;
        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        public int OffscreenPageLimit { get; set; } = 1;
        public int PageMargin { get; set; }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                // Setting an adapter here instantiates page 0 and raises the page-change listeners
                // and PageSelected; the library populates without reporting a selection.
                if (adapter != null && currentObject != null) adapter.DestroyItem(this, currentItem, currentObject);
                adapter = value;
                currentObject = null;
                currentItem = -1;
                if (adapter != null)
                {
                    // A data change destroys and re-instantiates the current page and raises a
                    // selection again, whatever GetItemPosition returns; the library keeps items
                    // its adapter reports unchanged.
                    adapter.Changed += (s, e) => Populate(Math.Min(Math.Max(currentItem, 0), Math.Max(adapter.Count - 1, 0)), true);
                    Populate(0, false);
                }
            }
        }

        public int CurrentItem { get => Math.Max(currentItem, 0); set => SetCurrentItem(value, true); }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null) return;
            Populate(Math.Min(Math.Max(item, 0), Math.Max(adapter.Count - 1, 0)), false);
        }

        /// <summary>
        /// Only the current page exists in this stub; OffscreenPageLimit is stored but ignored, and
        /// PageScrolled and PageScrollStateChanged are never raised, unlike the library.
        /// </summary>
        void Populate(int item, bool force)
        {
            if (adapter == null || adapter.Count == 0) return;
            if (item == currentItem && !force) return;
            adapter.StartUpdate(this);
            if (currentObject != null) adapter.DestroyItem(this, currentItem, currentObject);
            currentItem = item;
            currentObject = adapter.InstantiateItem(this, item);
            adapter.SetPrimaryItem(this, item, currentObject);
            adapter.FinishUpdate(this);
            foreach (var l in listeners.ToArray()) l.OnPageSelected(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);
        public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => listeners.Remove(listener);
        public void ClearOnPageChangeListeners() => listeners.Clear();

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels) { Position = position; PositionOffset = positionOffset; PositionOffsetPixels = positionOffsetPixels; }
            public int Position { get; }
            public float PositionOffset { get; }
            public int PositionOffsetPixels { get; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state) { State = state; }
            public int State { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Jumps at once, unlike the library's animated scroll.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

}
