// Stand-in for the Android support libraries (Android.Support.Design.Widget, .V7.Preferences,
// .Constraints): widgets keep their values and raise their events; nothing renders.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public Behavior Behavior { get; set; }
            public GravityFlags Gravity { get; set; }
        }

        public abstract class Behavior : Java.Lang.Object
        {
        }
    }

    public class BottomSheetBehavior : CoordinatorLayout.Behavior
    {
        public const int StateExpanded = 3;
        public const int StateCollapsed = 4;
        public const int StateHidden = 5;
        public int PeekHeight { get; set; }
        public int State { get; set; } = StateCollapsed;
        public bool Hideable { get; set; }
        /// <summary>
        /// A view without coordinator layout parameters, or without a bottom sheet behaviour, gets
        /// a new, unattached behaviour in this stub; the library throws IllegalArgumentException in
        /// both cases.
        /// </summary>
        public static BottomSheetBehavior From(View view) => (view.LayoutParameters as CoordinatorLayout.LayoutParams)?.Behavior as BottomSheetBehavior ?? new BottomSheetBehavior();
    }

    public class BottomSheetDialog : Android.Support.V7.App.AppCompatDialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
        public BottomSheetDialog(Context context, int theme) : base(context, theme) { }
    }

    /// <summary>Its dialog's content sits in a coordinator layout with a bottom sheet behaviour, as on a device.</summary>
    public class BottomSheetDialogFragment : Android.Support.V7.App.AppCompatDialogFragment
    {
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new BottomSheetDialog(Activity);

        public override void SetupDialog(Android.App.Dialog dialog, int style)
        {
            base.SetupDialog(dialog, style);
        }
    }

    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FloatingActionButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// Show and Hide set the visibility at once here; the library animates first.
        /// </summary>
        public void Show() => Visibility = ViewStates.Visible;
        public void Hide() => Visibility = ViewStates.Gone;
        public void SetImageResourceAndShow(int resId) { SetImageResource(resId); Show(); }
    }

    /// <summary>Keeps hint and error for the field inside it.</summary>
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextInputLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public string Hint { get; set; }
        /// <summary>
        /// Clearing the error also turns ErrorEnabled off in this stub; in the library an empty
        /// error only hides the message and leaves error display enabled.
        /// </summary>
        public string Error { get => error; set { error = value; ErrorEnabled = !string.IsNullOrEmpty(value); } }
        string error;
        public bool ErrorEnabled { get; set; }
        public bool HintEnabled { get; set; } = true;
        public bool HintAnimationEnabled { get; set; } = true;
        public bool PasswordVisibilityToggleEnabled { get; set; }
        public string Helper { get; set; }
        public EditText EditText { get { foreach (var c in Children) if (c is EditText e) return e; return null; } }
        public void SetHintTextAppearance(int resId) { }
        public void SetErrorTextAppearance(int resId) { }
    }

    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextInputEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    /// <summary>Tabs that keep their texts and selection; selecting raises TabSelected/TabUnselected.</summary>
    public class TabLayout : HorizontalScrollView
    {
        public const int GravityFill = 0;
        public const int GravityCenter = 1;
        public const int ModeScrollable = 0;
        public const int ModeFixed = 1;

        readonly List<Tab> tabs = new List<Tab>();
        Tab selected;

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TabLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;

        public int TabCount => tabs.Count;
        public int TabGravity { get; set; }
        public int TabMode { get; set; }
        public int SelectedTabPosition => selected?.Position ?? -1;

        public Tab NewTab() => new Tab(this);
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);
        public void AddTab(Tab tab, bool setSelected)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
            if (setSelected) SelectTab(tab);
        }

        public void RemoveAllTabs() { tabs.Clear(); selected = null; }
        public void SetTabTextColors(Color normalColor, Color selectedColor) { }
        public void SetSelectedTabIndicatorColor(Color color) { }

        internal void SelectTab(Tab tab)
        {
            if (selected == tab) { if (tab != null) TabReselected?.Invoke(this, new TabReselectedEventArgs(tab)); return; }
            var old = selected;
            selected = tab;
            if (old != null) TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old));
            if (tab != null) TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
            if (pager != null && tab != null && pager.CurrentItem != tab.Position) pager.CurrentItem = tab.Position;
        }

        Android.Support.V4.View.ViewPager pager;

        /// <summary>Makes one tab per page (titled by the adapter) and keeps tabs and pages in step.</summary>
        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            // Tabs are built once here; the library also rebuilds them when the pager's adapter
            // reports a data change.
            pager = viewPager;
            RemoveAllTabs();
            if (viewPager?.Adapter == null) return;
            for (int i = 0; i < viewPager.Adapter.Count; i++)
                AddTab(NewTab().SetText(viewPager.Adapter.GetPageTitleFormatted(i)?.ToString()), i == viewPager.CurrentItem);
            viewPager.PageSelected += (s, e) => GetTabAt(e.Position)?.Select();
        }

        public sealed class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            internal Tab(TabLayout parent) { this.parent = parent; }

            public int Position { get; set; } = -1;
            public string Text { get; private set; }
            public Drawable Icon { get; private set; }
            public View CustomView { get; private set; }
            public Java.Lang.Object Tag { get; set; }
            public string ContentDescription { get; private set; }
            public bool IsSelected => parent.selected == this;

            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetText(int resId) { Text = parent.Context?.GetString(resId); return this; }
            public Tab SetIcon(int resId) { Icon = new Drawable { ResourceId = resId }; return this; }
            public Tab SetIcon(Drawable icon) { Icon = icon; return this; }
            public Tab SetCustomView(View view) { CustomView = view; return this; }
            public Tab SetCustomView(int layoutResId) { CustomView = LayoutInflater.From(parent.Context).Inflate(layoutResId, null); return this; }
            public Tab SetContentDescription(string value) { ContentDescription = value; return this; }
            public Tab SetTag(Java.Lang.Object tag) { Tag = tag; return this; }
            public void Select() => Looper.RunOnMain(() => parent.SelectTab(this));
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public class TabUnselectedEventArgs : EventArgs
        {
            public TabUnselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public class TabReselectedEventArgs : EventArgs
        {
            public TabReselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        /// <summary>Selects the tab of the page the pager moves to.</summary>
        public class TabLayoutOnPageChangeListener : Java.Lang.Object, Android.Support.V4.View.ViewPager.IOnPageChangeListener
        {
            readonly TabLayout tabLayout;
            public TabLayoutOnPageChangeListener(TabLayout tabLayout) { this.tabLayout = tabLayout; }
            public void OnPageScrollStateChanged(int state) { }
            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public void OnPageSelected(int position) => tabLayout.GetTabAt(position)?.Select();
        }
    }

    /// <summary>A snackbar keeps its text and action; showing and dismissing tell its callbacks.</summary>
    public sealed class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        readonly List<Callback> callbacks = new List<Callback>();
        Action<View> action;

        /// <summary>
        /// Any view, even null, is accepted here; the library's Make throws when it finds no
        /// suitable parent for the snackbar.
        /// </summary>
        Snackbar(View view, string text, int duration) { View = new FrameLayout(view?.Context); Text = text; Duration = duration; }

        public View View { get; }
        public string Text { get; private set; }
        public string ActionText { get; private set; }
        public int Duration { get; set; }
        public bool IsShown { get; private set; }
        /// <summary>
        /// No queue exists in this stub: IsShownOrQueued is just IsShown, and Show displays at once
        /// without first dismissing an earlier snackbar with DismissEventConsecutive, as the
        /// library would.
        /// </summary>
        public bool IsShownOrQueued => IsShown;

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text, duration);
        public static Snackbar Make(View view, int resId, int duration) => new Snackbar(view, view?.Context?.GetString(resId), duration);

        public Snackbar SetText(string text) { Text = text; return this; }
        public Snackbar SetAction(string text, Action<View> listener) { ActionText = text; action = listener; return this; }
        public Snackbar SetAction(string text, View.IOnClickListener listener) { ActionText = text; action = v => listener.OnClick(v); return this; }
        public Snackbar SetActionTextColor(Color color) => this;
        public Snackbar SetActionTextColor(ColorStateList colors) => this;
        public Snackbar AddCallback(Callback callback) { callbacks.Add(callback); return this; }
        public Snackbar SetCallback(Callback callback) { callbacks.Clear(); callbacks.Add(callback); return this; }

        /// <summary>The snackbar shown last, for the host to time out or press its action as the user would.</summary>
        public static Snackbar LastShown { get; private set; }

        /// <summary>
        /// Duration is never acted on here, so a snackbar stays shown until Dismiss, PressAction or
        /// Timeout; the library times out on its own and calls OnShown only after its show
        /// animation.
        /// </summary>
        public void Show()
        {
            IsShown = true;
            LastShown = this;
            foreach (var c in callbacks.ToArray()) c.OnShown(this);
        }

        public void Dismiss() => Close(Callback.DismissEventManual);

        /// <summary>Presses the action button: runs the action and dismisses with DismissEventAction.</summary>
        public void PressAction() => Looper.RunOnMain(() =>
        {
            action?.Invoke(View);
            Close(Callback.DismissEventAction);
        });

        /// <summary>Ends the snackbar's time on screen (DismissEventTimeout).</summary>
        public void Timeout() => Close(Callback.DismissEventTimeout);

        void Close(int @event)
        {
            if (!IsShown) return;
            IsShown = false;
            foreach (var c in callbacks.ToArray()) c.OnDismissed(this, @event);
        }

        public class Callback : Java.Lang.Object
        {
            public const int DismissEventSwipe = 0;
            public const int DismissEventAction = 1;
            public const int DismissEventTimeout = 2;
            public const int DismissEventManual = 3;
            public const int DismissEventConsecutive = 4;

            public virtual void OnDismissed(Snackbar transientBottomBar, int @event) { }
            public virtual void OnShown(Snackbar transientBottomBar) { }
        }
    }

}

namespace Android.Support.V7.Preferences
{
    /// <summary>A preference keeps its title, summary and value and raises its click and change events.</summary>
    public class Preference : Java.Lang.Object
    {
        public Preference(Context context) { Context = context; }
        /// <summary>
        /// The attributes are ignored here, so key, title and the like start empty; the library
        /// reads them from the attributes.
        /// </summary>
        public Preference(Context context, IAttributeSet attrs) : this(context) { }
        public Preference(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected Preference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public string Key { get; set; }
        public virtual string Title { get; set; }
        public virtual string Summary { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public int LayoutResource { get; set; }
        public int WidgetLayoutResource { get; set; }
        public Drawable Icon { get; set; }
        public int Order { get; set; }
        public bool Persistent { get; set; }

        public event EventHandler<PreferenceClickEventArgs> PreferenceClick;
        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

        public virtual void OnBindViewHolder(PreferenceViewHolder holder) { }
        protected virtual void OnClick() { }
        public void SetIcon(int resId) => Icon = new Drawable { ResourceId = resId };

        /// <summary>Clicks the preference, as a tap on its row does.</summary>
        public void PerformClick() => Looper.RunOnMain(() =>
        {
            // Only Enabled is checked; the library also skips clicks on a preference whose
            // Selectable is false.
            if (!Enabled) return;
            OnClick();
            PreferenceClick?.Invoke(this, new PreferenceClickEventArgs(true, this));
        });

        /// <summary>Offers a new value to the change listeners; true when they accept it.</summary>
        public bool CallChangeListener(Java.Lang.Object newValue)
        {
            var args = new PreferenceChangeEventArgs(true, this, newValue);
            PreferenceChange?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>
        /// Does nothing here; the library asks the list to rebind the preference's row.
        /// </summary>
        protected void NotifyChanged() { }

        public class PreferenceClickEventArgs : EventArgs
        {
            public PreferenceClickEventArgs(bool handled, Preference preference) { Handled = handled; Preference = preference; }
            public bool Handled { get; set; }
            public Preference Preference { get; }
        }

        public class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled, Preference preference, Java.Lang.Object newValue) { Handled = handled; Preference = preference; NewValue = newValue; }
            public bool Handled { get; set; }
            public Preference Preference { get; }
            public Java.Lang.Object NewValue { get; }
        }
    }

    public class PreferenceGroup : Preference
    {
        readonly List<Preference> children = new List<Preference>();
        public PreferenceGroup(Context context) : base(context) { }
        public PreferenceGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int PreferenceCount => children.Count;
        public Preference GetPreference(int index) => children[index];
        /// <summary>
        /// Adds a preference even if it is already a child; the library keeps a single entry and
        /// returns true.
        /// </summary>
        public bool AddPreference(Preference preference) { children.Add(preference); return true; }
        public bool RemovePreference(Preference preference) => children.Remove(preference);
        public void RemoveAll() => children.Clear();
        public Preference FindPreference(string key)
        {
            // The group's own key is not matched here; the library's FindPreference returns the
            // group itself when its key equals the one asked for.
            foreach (var p in children)
            {
                if (p.Key == key) return p;
                if (p is PreferenceGroup g) { var found = g.FindPreference(key); if (found != null) return found; }
            }
            return null;
        }
    }

    public sealed class PreferenceScreen : PreferenceGroup
    {
        internal PreferenceScreen(Context context, int resource) : base(context) { Resource = resource; }
        public int Resource { get; }
    }

    /// <summary>A view holder for a preference row; its views are made when first looked up.</summary>
    public class PreferenceViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public PreferenceViewHolder(View itemView) : base(itemView) { }
        public View FindViewById(int id) => ItemView.FindViewById(id);
        public bool DividerAllowedAbove { get; set; }
        public bool DividerAllowedBelow { get; set; }
    }

    /// <summary>
    /// A preference screen holds the preferences of its XML file (Resources/xml): each element a preference
    /// class (support preferences by short name, the app's own by C# full name) with its android:key and
    /// android:title; a group's elements are its children.
    /// </summary>
    public abstract class PreferenceFragmentCompat : Android.Support.V4.App.Fragment
    {
        public PreferenceScreen PreferenceScreen { get; set; }
        public Android.Support.V7.Widget.RecyclerView ListView { get; private set; }

        public abstract void OnCreatePreferences(Bundle savedInstanceState, string rootKey);

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            OnCreatePreferences(savedInstanceState, Arguments?.GetString("androidx.preference.PreferenceFragmentCompat.PREFERENCE_ROOT"));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ListView = new Android.Support.V7.Widget.RecyclerView(Activity);
            return ListView;
        }

        public void AddPreferencesFromResource(int preferencesResId) => Fill(PreferenceScreen = PreferenceScreen ?? new PreferenceScreen(Activity, preferencesResId), preferencesResId);
        /// <summary>
        /// The key is ignored: the whole file becomes the screen, whereas the library roots the
        /// screen at the preference with that key and throws if it is not a PreferenceScreen.
        /// </summary>
        public void SetPreferencesFromResource(int preferencesResId, string key) => Fill(PreferenceScreen = new PreferenceScreen(Activity, preferencesResId), preferencesResId);

        public Preference FindPreference(string key) => PreferenceScreen?.FindPreference(key);

        void Fill(PreferenceGroup screen, int preferencesResId)
        {
            var resolved = ResourceTable.Resolve(preferencesResId, "Xml", "xml", this) ?? throw new InflateException($"no xml file for 0x{preferencesResId:x8}");
            Fill(screen, ResourceTable.LoadFile(resolved.Asker, "xml", resolved.Name).Root, resolved.Asker);
        }

        void Fill(PreferenceGroup group, System.Xml.Linq.XElement element, ResourcePart asker)
        {
            const string android = "{http://schemas.android.com/apk/res/android}";
            foreach (var child in element.Elements())
            {
                var name = child.Name.LocalName;
                var type = Type.GetType(name.Contains(".") ? name : "Android.Support.V7.Preferences." + name)
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                    ?? throw new InflateException($"no preference class {name}");
                var preference = (Preference)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) != null
                    ? Activator.CreateInstance(type, Activity, null) : Activator.CreateInstance(type, Activity));
                preference.Key = ResourceTable.Text(asker, (string)child.Attribute(android + "key"));
                // Only android:key and android:title are read; summary, default value and other
                // attributes are left unset.
                preference.Title = ResourceTable.Text(asker, (string)child.Attribute(android + "title")) ?? preference.Title;
                group.AddPreference(preference);
                if (preference is PreferenceGroup inner) Fill(inner, child, asker);
            }
        }

        /// <summary>
        /// PerformClick never calls this in the stub; the library routes a click here and opens the
        /// preference's fragment when it has one.
        /// </summary>
        public virtual bool OnPreferenceTreeClick(Preference preference) => false;
    }
}

namespace Android.Support.Constraints
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal readonly List<ConstraintSet.Connection> Connections = new List<ConstraintSet.Connection>();

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public int TopToTop { get; set; } = -1;
            public int BottomToBottom { get; set; } = -1;
            public int StartToStart { get; set; } = -1;
            public int EndToEnd { get; set; } = -1;
            public float HorizontalBias { get; set; } = 0.5f;
            public float VerticalBias { get; set; } = 0.5f;
            public string DimensionRatio { get; set; }
        }
    }

    /// <summary>Collects connections and hands them to the layout on ApplyTo.</summary>
    public class ConstraintSet : Java.Lang.Object
    {
        public const int ParentId = 0;
        public const int Left = 1;
        public const int Right = 2;
        public const int Top = 3;
        public const int Bottom = 4;
        public const int Baseline = 5;
        public const int Start = 6;
        public const int End = 7;

        readonly List<Connection> connections = new List<Connection>();

        /// <summary>
        /// Copies only the connections last applied with ApplyTo; the library reads the constraints
        /// from each child's layout parameters.
        /// </summary>
        public void Clone(ConstraintLayout layout)
        {
            connections.Clear();
            connections.AddRange(layout.Connections);
        }

        /// <summary>
        /// Each call appends; the library's Connect replaces any earlier connection on the same
        /// side of the same view.
        /// </summary>
        public void Connect(int startId, int startSide, int endId, int endSide) => connections.Add(new Connection(startId, startSide, endId, endSide));

        public void ApplyTo(ConstraintLayout layout)
        {
            layout.Connections.Clear();
            layout.Connections.AddRange(connections);
            layout.RequestLayout();
        }

        internal sealed class Connection
        {
            public Connection(int startId, int startSide, int endId, int endSide) { StartId = startId; StartSide = startSide; EndId = endId; EndSide = endSide; }
            public int StartId { get; }
            public int StartSide { get; }
            public int EndId { get; }
            public int EndSide { get; }
        }
    }

}

namespace Android.Support.Constraint
{
    public class Group : View
    {
        public Group(Context context) : base(context) { }
        public Group(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
