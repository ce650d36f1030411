// Stand-in for the Xamarin.Android host (Mono.Android): Android.Views. Views keep the values set on
// them and raise their events; nothing is measured for real or drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112, Fill = 119 }

    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }

    public enum MeasureSpecMode { Unspecified = 0, AtMost = -2147483648, Exactly = 1073741824 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, Mask = 255 }

    public enum Keycode { Back = 4, Enter = 66, Del = 67 }

    public enum KeyEventActions { Down = 0, Up = 1 }

    public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4 }

    [Flags]
    public enum WindowManagerFlags { Secure = 0x2000, Fullscreen = 0x400, KeepScreenOn = 0x80, TranslucentStatus = 0x04000000, DrawsSystemBarBackgrounds = -2147483648 }

    public enum SoftInput { AdjustResize = 0x10, AdjustPan = 0x20, AdjustNothing = 0x30, StateHidden = 0x2, StateAlwaysHidden = 0x3 }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public interface IViewParent : IJavaObject
    {
        IViewParent Parent { get; }
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        /// <summary>
        /// The theme resource id is ignored here, while Android's ContextThemeWrapper applies that
        /// theme to the context.
        /// </summary>
        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext) { }
        protected ContextThemeWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        /// <summary>
        /// RawX and RawY equal GetX and GetY here, while on Android the raw values are screen
        /// coordinates and GetX and GetY are relative to the view that receives the event.
        /// </summary>
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; ActionMasked = action; RawX = x; RawY = y; }
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked { get; }
        public float RawX { get; }
        public float RawY { get; }
        public float GetX() => RawX;
        public float GetY() => RawY;
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
    }

    public sealed class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public sealed class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public SoftInput SoftInputMode { get; private set; }
        public Color StatusBarColor { get; set; }
        public View DecorView { get; } = new LayoutView(null);
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
        /// <summary>
        /// This does nothing here, and neither do SetBackgroundDrawableResource and SetLayout,
        /// while Android changes the window's background and size.
        /// </summary>
        public void SetBackgroundDrawable(Drawable drawable) { }
        public void SetBackgroundDrawableResource(int resId) { }
        public void SetLayout(int width, int height) { }
        public void SetStatusBarColor(Color color) => StatusBarColor = color;
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public GravityFlags Gravity { get; set; }
    }

    public class View : Java.Lang.Object, IViewParent
    {
        static int nextGeneratedId = 0x01000000;
        readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object>();
        ViewStates visibility;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }
        public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
        int id = -1;
        public virtual int Id { get => id; set { id = value; IdName = null; } }

        /// <summary>The name of the id a layout file gave the view (null when code set the id).</summary>
        internal string IdName { get; set; }
        public virtual ViewStates Visibility { get => visibility; set => visibility = value; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Clickable { get; set; }
        public virtual bool LongClickable { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool FocusableInTouchMode { get; set; }
        public virtual bool Selected { get; set; }
        public virtual bool Activated { get; set; }
        public bool IsFocused { get; private set; }
        /// <summary>
        /// Only this view is checked here, while Android's HasFocus is also true when a descendant
        /// holds focus.
        /// </summary>
        public bool HasFocus => IsFocused;
        public virtual float Alpha { get; set; } = 1f;
        public virtual float TranslationX { get; set; }
        public virtual float TranslationY { get; set; }
        public virtual float TranslationZ { get; set; }
        public virtual float Elevation { get; set; }
        public virtual float ScaleX { get; set; } = 1f;
        public virtual float ScaleY { get; set; } = 1f;
        public virtual float Rotation { get; set; }
        public virtual float PivotX { get; set; }
        public virtual float PivotY { get; set; }
        public virtual float GetX() => Left + TranslationX;
        public virtual float GetY() => Top + TranslationY;
        public virtual void SetX(float x) => TranslationX = x - Left;
        public virtual void SetY(float y) => TranslationY = y - Top;
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual string ContentDescription { get; set; }
        public virtual Drawable Background { get; set; }
        public virtual Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        public virtual int Left { get; set; }
        public virtual int Top { get; set; }
        public virtual int Right { get; set; }
        public virtual int Bottom { get; set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int PaddingStart => PaddingLeft;
        public int PaddingEnd => PaddingRight;
        public virtual int MinimumHeight { get; set; }
        public virtual int MinimumWidth { get; set; }
        public virtual int ScrollX { get; set; }
        public virtual int ScrollY { get; set; }
        /// <summary>
        /// Any parent counts as attached here, even one that is in no window, while Android treats
        /// a view as attached only when its tree is in a window. WindowVisibility follows this.
        /// </summary>
        public bool IsAttachedToWindow => Parent != null;
        public ViewStates WindowVisibility => IsAttachedToWindow ? ViewStates.Visible : ViewStates.Gone;
        /// <summary>As on Android: the view and every parent are Visible.</summary>
        public bool IsShown { get { for (var v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false; return true; } }
        public virtual bool HapticFeedbackEnabled { get; set; }
        public virtual bool SoundEffectsEnabled { get; set; }
        public virtual bool NestedScrollingEnabled { get; set; }
        public virtual int ImportantForAccessibility { get; set; }
        public IBinder WindowToken { get; } = new IBinder();
        public Handler Handler { get; } = new Handler();
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler ViewAttachedToWindow;
        public event EventHandler ViewDetachedFromWindow;

        IOnClickListener clickListener;
        IOnTouchListener touchListener;
        IOnFocusChangeListener focusChangeListener;

        /// <summary>A user's tap: runs as UI work (Looper.RunOnMain), as do the other user input below.</summary>
        public virtual bool PerformClick() => Looper.RunOnMain(() =>
        {
            // A disabled view returns false here without calling its listeners, while Android's
            // PerformClick calls the click listener whatever the enabled state.
            if (!Enabled) return false;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null || clickListener != null;
        });

        public virtual bool PerformLongClick() => Looper.RunOnMain(() =>
        {
            var args = new LongClickEventArgs(true);
            LongClick?.Invoke(this, args);
            return args.Handled;
        });

        /// <summary>Hands a touch event to the listeners, as the system would.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e) => Looper.RunOnMain(() =>
        {
            if (touchListener != null && touchListener.OnTouch(this, e)) return true;
            if (Touch != null) { var args = new TouchEventArgs(true, e); Touch(this, args); if (args.Handled) return true; }
            return OnTouchEvent(e);
        });

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public void SetOnClickListener(IOnClickListener l) => clickListener = l;
        public void SetOnTouchListener(IOnTouchListener l) => touchListener = l;
        public void SetOnFocusChangeListener(IOnFocusChangeListener l) => focusChangeListener = l;

        /// <summary>
        /// Focus is taken here even when the view is neither focusable nor enabled, and no other
        /// view loses focus. Android refuses an unfocusable view with false and keeps a single
        /// focused view per window.
        /// </summary>
        public virtual bool RequestFocus() => SetFocused(true, FocusSearchDirection.Forward);
        public virtual bool RequestFocus(FocusSearchDirection direction) => SetFocused(true, direction);
        public virtual void ClearFocus() => SetFocused(false, FocusSearchDirection.Forward);

        /// <summary>The focused view in the tree under this view (this one included), or null.</summary>
        public virtual View FindFocus() => IsFocused ? this : null;

        bool SetFocused(bool focused, FocusSearchDirection direction)
        {
            if (IsFocused == focused) return true;
            IsFocused = focused;
            OnFocusChanged(focused, direction, null);
            focusChangeListener?.OnFocusChange(this, focused);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, focused));
            return true;
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect) { }

        public T FindViewById<T>(int id) where T : View => (T)FindViewTraversal(id, typeof(T));
        public View FindViewById(int id) => FindViewTraversal(id, typeof(View));
        public View FindViewWithTag(Java.Lang.Object tag) => FindTagTraversal(tag);

        /// <summary>
        /// Looks for the view in the tree (the views the inflated layouts hold and those added since). Only
        /// a view of the asked type matches. A view from a layout file matches by its id's name, as the app's
        /// merged R would have it: the id names it in some part's Resource class (where the parts' designers
        /// give the number to different names of views in the tree, the asking part decides, see
        /// ResourceTable); a view whose id code set matches by number.
        /// </summary>
        internal View FindViewTraversal(int id, Type type) => Looper.RunOnMain(() =>
        {
            if (id == 0 || id == -1) return null;
            var names = new HashSet<string>(Android.Content.Res.ResourceTable.NamesOf(id, "Id"));
            var found = new List<View>();
            Collect(v => type.IsInstanceOfType(v) && (v.IdName == null ? v.Id == id : names.Contains(v.IdName)), found);
            if (found.Count == 0) ViewLookups.Miss(id, type, this);
            if (found.Select(v => v.IdName).Distinct().Count() <= 1) return found.FirstOrDefault();
            var present = new HashSet<string>(found.Select(v => v.IdName ?? string.Empty));
            var chosen = Android.Content.Res.ResourceTable.Resolve(id, "Id", name => present.Contains(name));
            return found.FirstOrDefault(v => v.IdName == chosen?.Name) ?? found[0];
        });

        internal virtual void Collect(Func<View, bool> match, List<View> found)
        {
            if (match(this)) found.Add(this);
        }
        internal virtual View FindTagTraversal(Java.Lang.Object tag) => Equals(Tag, tag) ? this : null;

        public Java.Lang.Object GetTag(int key) => keyedTags.TryGetValue(key, out var v) ? v : null;
        /// <summary>
        /// Any int key is accepted here, while Android throws IllegalArgumentException for a key
        /// that is not an application resource id.
        /// </summary>
        public void SetTag(int key, Java.Lang.Object tag) => keyedTags[key] = tag;

        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public virtual void SetBackgroundResource(int resid) => Background = new Drawable { ResourceId = resid };
        public virtual void SetBackgroundDrawable(Drawable d) => Background = d;
        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public virtual void SetPaddingRelative(int start, int top, int end, int bottom) => SetPadding(start, top, end, bottom);
        public virtual void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
        public virtual void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;

        public virtual void Invalidate() { }
        public virtual void PostInvalidate() { }
        public virtual void RequestLayout() { }
        public void ForceLayout() { }
        public bool Post(Action action) { Looper.RunOnMain(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        /// <summary>
        /// Nothing is removed here, while Android drops the pending callbacks of that action.
        /// </summary>
        public bool RemoveCallbacks(Action action) => true;
        public void BringToFront() { }
        public void PerformHapticFeedback(FeedbackConstants feedbackConstant) { }
        public void SetLayerType(LayerType layerType, Paint paint) { }
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
        public void ScrollBy(int x, int y) { ScrollX += x; ScrollY += y; }
        public virtual bool CanScrollVertically(int direction) => false;
        public virtual bool CanScrollHorizontally(int direction) => false;
        /// <summary>
        /// Only this view's own Left and Top are written here, while Android adds the offsets,
        /// translations and scrolls of every parent and, for the screen, the window's position.
        /// </summary>
        public void GetLocationOnScreen(int[] outLocation) { outLocation[0] = Left; outLocation[1] = Top; }
        public void GetLocationInWindow(int[] outLocation) { outLocation[0] = Left; outLocation[1] = Top; }
        /// <summary>
        /// The bounds are in the parent's coordinates and are not clipped here, while Android gives
        /// root coordinates clipped by the parents.
        /// </summary>
        public bool GetGlobalVisibleRect(Rect r) { r.Set(Left, Top, Right, Bottom); return IsShown; }
        public void GetHitRect(Rect r) => r.Set(Left, Top, Right, Bottom);
        public void GetDrawingRect(Rect r) => r.Set(ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public void StartAnimation(Android.Views.Animations.Animation animation) { }
        public void ClearAnimation() { }
        public void SetWillNotDraw(bool willNotDraw) { }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        /// <summary>
        /// The size is taken whatever the mode is here. Android's default instead uses the
        /// suggested minimum size, background included, for an Unspecified spec.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }

        public void Layout(int l, int t, int r, int b)
        {
            // OnSizeChanged is never called here, while Android calls it from Layout when the
            // width or height changes.
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            OnLayout(changed, l, t, r, b);
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b));
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnDraw(Canvas canvas) { }
        /// <summary>
        /// Only OnDraw runs here, while Android's Draw also draws the background and calls
        /// DispatchDraw for the children.
        /// </summary>
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);
        protected virtual void DispatchDraw(Canvas canvas) { }
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();
        protected virtual void OnVisibilityChanged(View changedView, ViewStates visibility) { }
        protected virtual IParcelable OnSaveInstanceState() => null;
        protected virtual void OnRestoreInstanceState(IParcelable state) { }
        public virtual void OnWindowFocusChanged(bool hasWindowFocus) { }

        /// <summary>Called when the view joins or leaves a parent that is (or becomes) part of a window.</summary>
        protected virtual void OnAttachedToWindow() => ViewAttachedToWindow?.Invoke(this, EventArgs.Empty);
        protected virtual void OnDetachedFromWindow() => ViewDetachedFromWindow?.Invoke(this, EventArgs.Empty);

        internal void DispatchAttached(bool attached)
        {
            if (attached) OnAttachedToWindow(); else OnDetachedFromWindow();
            if (this is ViewGroup g) foreach (var child in g.Children) child.DispatchAttached(attached);
        }

        internal void SetContext(Context context) { if (Context == null) Context = context; }

        IViewParent IViewParent.Parent => Parent;
        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { }

        /// <summary>
        /// The first id is 0x01000001 and ids keep rising here, while Android's GenerateViewId
        /// gives ids from 1 up to 0x00FFFFFF and then wraps back to 1.
        /// </summary>
        public static int GenerateViewId() => System.Threading.Interlocked.Increment(ref nextGeneratedId);

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        public static class MeasureSpec
        {
            public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnFocusChangeListener : IJavaObject
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
            public int Left { get; }
            public int Top { get; }
            public int Right { get; }
            public int Bottom { get; }
        }
    }

    public enum FeedbackConstants { LongPress = 0, VirtualKey = 1, KeyboardTap = 3, ContextClick = 6 }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    public sealed class IBinder : Java.Lang.Object
    {
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => Children.Count;
        public virtual bool ClipChildren { get; set; } = true;
        public virtual bool ClipToPadding { get; set; } = true;
        /// <summary>
        /// This starts at 0 here, which is none of the enum's members, while Android's ViewGroup
        /// starts at BeforeDescendants.
        /// </summary>
        public virtual DescendantFocusability DescendantFocusability { get; set; }
        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;
        public int IndexOfChild(View child) => Children.IndexOf(child);

        public override View FindFocus()
        {
            if (IsFocused) return this;
            foreach (var child in Children)
            {
                var focused = child.FindFocus();
                if (focused != null) return focused;
            }
            return null;
        }

        public virtual void AddView(View child) => AddView(child, -1, child.LayoutParameters);
        public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters);
        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child == null) throw new ArgumentNullException(nameof(child));
            // Xamarin.Android surfaces Android's error for this case as
            // Java.Lang.IllegalStateException, not InvalidOperationException as here.
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent.");
            child.LayoutParameters = @params ?? child.LayoutParameters ?? GenerateDefaultLayoutParams();
            child.Parent = this;
            child.SetContext(Context);
            if (index < 0 || index > Children.Count) Children.Add(child); else Children.Insert(index, child);
            // The child and its subtree get OnAttachedToWindow here even when this group is in no
            // window, while Android dispatches it only when the parent is attached.
            child.DispatchAttached(true);
        }

        public virtual void RemoveView(View view)
        {
            if (view != null && Children.Remove(view)) Detach(view);
        }

        public virtual void RemoveViewAt(int index)
        {
            var v = GetChildAt(index);
            if (v != null) { Children.RemoveAt(index); Detach(v); }
        }

        public virtual void RemoveAllViews()
        {
            var all = Children.ToArray();
            Children.Clear();
            foreach (var v in all) Detach(v);
        }

        static void Detach(View v)
        {
            v.Parent = null;
            v.DispatchAttached(false);
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        internal override void Collect(Func<View, bool> match, List<View> found)
        {
            base.Collect(match, found);
            foreach (var c in Children) c.Collect(match, found);
        }

        internal override View FindTagTraversal(Java.Lang.Object tag)
        {
            if (Equals(Tag, tag)) return this;
            foreach (var c in Children)
            {
                var found = c.FindTagTraversal(tag);
                if (found != null) return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    /// <summary>The content root of an activity, a dialog or a window; it holds the views set on it.</summary>
    public class LayoutView : Android.Widget.FrameLayout
    {
        public LayoutView(Context context) : base(context) { }
    }

    /// <summary>Inflating a stub puts its layout in its place in the parent.</summary>
    public sealed class ViewStub : View
    {
        public ViewStub(Context context) : base(context) { Visibility = ViewStates.Gone; }
        public ViewStub(Context context, IAttributeSet attrs) : this(context) { }

        public int LayoutResource { get; set; }
        public int InflatedId { get; set; } = -1;

        public View Inflate()
        {
            // A LayoutResource of 0 is passed on to the builder here, while Android's Inflate
            // throws IllegalArgumentException for it.
            var view = LayoutInflater.From(Context).Inflate(LayoutResource, null, false);
            if (InflatedId != -1) view.Id = InflatedId;
            // Without a parent the inflated view is simply returned here, while Android throws
            // IllegalStateException when a ViewStub has no parent.
            if (Parent is ViewGroup parent)
            {
                var index = parent.IndexOfChild(this);
                parent.RemoveView(this);
                // The inflated view keeps its own layout params here, while Android gives it the
                // stub's params when the stub has them.
                parent.AddView(view, index);
            }
            return view;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => context?.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater ?? new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the views of the layout file (see LayoutBuilder) and, when asked, adds them to root.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => LayoutBuilder.Inflate(resource, Context ?? root?.Context, root, attachToRoot, Context ?? root?.Context);

        public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext);
    }

    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public bool IsAlive => true;
        public event EventHandler GlobalLayout;
        public event EventHandler<PreDrawEventArgs> PreDraw;
        public event EventHandler ScrollChanged;

        /// <summary>Raises the layout pass events (the host calls this; nothing lays out on its own).</summary>
        public void DispatchOnGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener) => GlobalLayout += (s, e) => listener.OnGlobalLayout();
        /// <summary>
        /// The listener is not removed here and is still called on every DispatchOnGlobalLayout,
        /// while Android removes it.
        /// </summary>
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener) { }

        public interface IOnGlobalLayoutListener : IJavaObject
        {
            void OnGlobalLayout();
        }

        public class PreDrawEventArgs : EventArgs
        {
            public bool Handled { get; set; } = true;
        }
    }

    public sealed class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        long duration;
        Action endAction;

        internal ViewPropertyAnimator(View view) { this.view = view; }

        /// <summary>
        /// Values are set at once here, and SetDuration, SetStartDelay and SetInterpolator change
        /// nothing, while Android animates from the current values over the duration.
        /// </summary>
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator TranslationX(float value) { view.TranslationX = value; return this; }
        public ViewPropertyAnimator TranslationY(float value) { view.TranslationY = value; return this; }
        public ViewPropertyAnimator ScaleX(float value) { view.ScaleX = value; return this; }
        public ViewPropertyAnimator ScaleY(float value) { view.ScaleY = value; return this; }
        public ViewPropertyAnimator Rotation(float value) { view.Rotation = value; return this; }
        public ViewPropertyAnimator SetDuration(long value) { duration = value; return this; }
        public ViewPropertyAnimator SetStartDelay(long value) => this;
        public ViewPropertyAnimator SetInterpolator(Android.Animation.ITimeInterpolator value) => this;
        public ViewPropertyAnimator WithEndAction(Action action) { endAction = action; return this; }
        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener listener) => this;
        /// <summary>
        /// The end action runs at once here, and only when Start is called. Android starts the
        /// animation on the next frame even without Start and runs the end action when the
        /// animation finishes.
        /// </summary>
        public void Start() => endAction?.Invoke();
        public void Cancel() { }
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(string title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
        void Clear();
        void RemoveItem(int id);
        bool HasVisibleItems { get; }
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        int GroupId { get; }
        string Title { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetChecked(bool isChecked);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetIcon(Drawable icon);
        IMenuItem SetShowAsAction(ShowAsAction actionEnum);
        View ActionView { get; }
        Java.Lang.ICharSequence TitleCondensedFormatted { get; }
        Drawable Icon { get; }
        bool CollapseActionView();
        bool ExpandActionView();
    }

    /// <summary>A menu that keeps its items.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new List<IMenuItem>();

        /// <summary>
        /// The order argument is ignored here, so items stay in the order they were added, while
        /// Android sorts a menu's items by order.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(groupId, itemId, title); items.Add(i); return i; }
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem FindItem(int id) => items.Find(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => items[index];
        public int Size() => items.Count;
        public void Clear() => items.Clear();
        public void RemoveItem(int id) => items.RemoveAll(i => i.ItemId == id);
        public bool HasVisibleItems => items.Exists(i => i.IsVisible);
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int groupId, int itemId, string title) { GroupId = groupId; ItemId = itemId; Title = title; }
        public int ItemId { get; }
        public int GroupId { get; }
        public string Title { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public View ActionView { get; set; }
        public Drawable Icon { get; private set; }
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetChecked(bool isChecked) { IsChecked = isChecked; return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = new Drawable { ResourceId = iconRes }; return this; }
        public IMenuItem SetIcon(Drawable icon) { Icon = icon; return this; }
        /// <summary>
        /// The mode is ignored here and not stored on the item.
        /// </summary>
        public IMenuItem SetShowAsAction(ShowAsAction actionEnum) => this;
        public Java.Lang.ICharSequence TitleCondensedFormatted => new Java.Lang.String(Title ?? string.Empty);
        public bool IsActionViewExpanded { get; private set; }
        public bool CollapseActionView() { IsActionViewExpanded = false; return true; }
        public bool ExpandActionView() { IsActionViewExpanded = true; return true; }
    }

    /// <summary>What the host and the tests do as a user: a tap reaches only a view that is shown.</summary>
    public static class UserInput
    {
        /// <summary>
        /// A user's tap on the view (PerformClick); refused with InvalidOperationException when the view
        /// or one of its parents is Gone or Invisible, as the user could not see it. Off the main thread
        /// the tap waits up to five seconds for the view to show, as a user waits for the screen.
        /// </summary>
        public static bool Tap(this View view)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));
            for (var i = 0; i < 100 && !view.IsShown && Android.OS.Looper.MyLooper() == null; i++) System.Threading.Thread.Sleep(50);
            for (var v = view; !view.IsShown; v = v.Parent as View)
            {
                if (v.Visibility == ViewStates.Visible) continue;
                var why = v == view ? "it is " + v.Visibility : "its parent " + Describe(v) + " is " + v.Visibility;
                throw new InvalidOperationException("A user can't tap " + Describe(view) + ": " + why + ".");
            }
            return view.PerformClick();
        }

        static string Describe(View v)
        {
            var name = v.IdName ?? (v.Id == -1 ? null : Android.Content.Res.ResourceTable.NamesOf(v.Id, "Id").FirstOrDefault() ?? v.Id.ToString());
            var text = (v as Android.Widget.TextView)?.Text;
            return v.GetType().Name + (name != null ? " " + name : "") + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\"");
        }
    }

    /// <summary>Adds the items of the menu file (see MenuBuilder) to the menu.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }
        public void Inflate(int menuRes, IMenu menu) => MenuBuilder.Inflate(menuRes, menu, context);
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    public enum ShowFlags { Implicit = 1, Forced = 2 }
    public enum ImeAction { None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool IsSoftInputShown { get; private set; }
        public bool HideSoftInputFromWindow(Android.Views.IBinder windowToken, HideSoftInputFlags flags) { IsSoftInputShown = false; return true; }
        public bool ShowSoftInput(Android.Views.View view, ShowFlags flags) { IsSoftInputShown = true; return true; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsSoftInputShown = !IsSoftInputShown;
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// Any id gives an empty Animation here, while Android loads the animation resource and
        /// throws Resources.NotFoundException for an unknown id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }

}
