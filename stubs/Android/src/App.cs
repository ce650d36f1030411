// Stand-in for the Xamarin.Android host (Mono.Android): Android.App. Nothing renders. ActivityHost plays
// the part of the Android system that starts the application and runs activities through their lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public string ParentActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool Debuggable { get; set; }
        public bool AllowBackup { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The running application (set by ActivityHost when it starts one).</summary>
        public static Context Context { get; internal set; }

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    /// <summary>
    /// The host's side of the lifecycle: starts the application, then runs activities one after
    /// another. StartActivity queues an intent; RunNext starts the queued activity through
    /// OnCreate, OnStart and OnResume and stops the one before it; when the front activity
    /// finishes, the one below it is resumed. Each runs as UI work (Looper.RunOnMain), as the system's calls come on the main thread.
    /// </summary>
    public static class ActivityHost
    {
        static readonly Queue<Intent> pending = new Queue<Intent>();
        static readonly List<Activity> started = new List<Activity>();

        public static Application Application { get; private set; }
        public static Activity Current { get; private set; }
        public static IReadOnlyList<Activity> Started => started;
        public static int PendingCount { get { lock (pending) return pending.Count; } }

        /// <summary>The last intent started that names no activity (a browser or player would take it).</summary>
        public static Intent LastImplicitIntent { get; private set; }

        /// <summary>Raised with each activity that reached OnResume.</summary>
        public static event Action<Activity> ActivityResumed;

        /// <summary>
        /// The app's data folder on the phone (shared_prefs/ holds its preferences): by default under the
        /// machine's local application data, so a later start finds what an earlier one kept.
        /// </summary>
        public static string DataFolder { get; set; } = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "android-stand-in", "stand.in.app");

        /// <summary>
        /// The app's process ends: its activities go (torn down, so that what stays of them in the stand-in's
        /// one process lets go of the app) and what it held in memory too; a later start reads the data folder again.
        /// </summary>
        public static void EndProcess() => Looper.RunOnMain(() =>
        {
            lock (pending) pending.Clear();
            Current = null;
            for (var i = started.Count - 1; i >= 0; i--) Destroy(started[i]);
            started.Clear();
            SharedPreferences.Forget();
        });

        /// <summary>Creates the application object and runs its OnCreate.</summary>
        public static T StartApplication<T>() where T : Application => Looper.RunOnMain(() =>
        {
            // The phone's language is the machine's, or en-GB where the machine gives none (a C locale's invariant culture).
            if (string.IsNullOrEmpty(System.Globalization.CultureInfo.CurrentCulture.Name))
                System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-GB");
            if (string.IsNullOrEmpty(System.Globalization.CultureInfo.CurrentUICulture.Name))
                System.Globalization.CultureInfo.CurrentUICulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo("en-GB");
            var app = (T)Create(typeof(T));
            Application = app;
            Application.Context = app;
            app.OnCreate();
            return app;
        });

        internal static void Enqueue(Intent intent)
        {
            if (intent == null) throw new ArgumentNullException(nameof(intent));
            if (intent.ComponentType == null) { LastImplicitIntent = intent; return; } // implicit intents (browser, dialer, player, ...) are only kept
            lock (pending) pending.Enqueue(intent);
        }

        /// <summary>Starts the next queued activity, or returns null when none is queued.</summary>
        public static Activity RunNext()
        {
            Intent next;
            lock (pending)
            {
                if (pending.Count == 0) return null;
                next = pending.Dequeue();
            }
            return Launch(next);
        }

        /// <summary>Starts the activity of the given type through its lifecycle.</summary>
        public static Activity Launch(Type activityType) => Launch(new Intent(Application, activityType));

        public static Activity Launch(Intent intent) => Looper.RunOnMain(() =>
        {
            var previous = Current;
            var cleared = Cleared(intent);
            foreach (var old in cleared) old.IsFinishing = true;
            // A new activity is made for every queued intent: the SingleTop flag and the
            // LaunchMode of ActivityAttribute are not consulted, where Android hands such an
            // intent to the activity already on top through OnNewIntent.
            var activity = (Activity)Create(intent.ComponentType);
            activity.Intent = intent;
            activity.Attach(Application);
            started.Add(activity);

            if (previous != null && previous.State == Activity.LifecycleState.Resumed)
            {
                previous.State = Activity.LifecycleState.Paused;
                previous.OnPause();
            }

            Current = activity;
            activity.State = Activity.LifecycleState.Created;
            activity.OnCreate(null);
            if (!activity.IsFinishing)
            {
                activity.State = Activity.LifecycleState.Started;
                activity.OnStart();
                activity.OnPostCreate(null);
                activity.State = Activity.LifecycleState.Resumed;
                activity.OnResume();
                activity.ShowOptionsMenu();
                ActivityResumed?.Invoke(activity);
            }

            if (previous != null && previous.State != Activity.LifecycleState.Destroyed)
            {
                previous.State = Activity.LifecycleState.Stopped;
                previous.OnStop();
            }

            if (activity.IsFinishing) Destroy(activity);
            if (previous != null && previous.IsFinishing) Destroy(previous);
            foreach (var old in cleared) Destroy(old);
            return activity;
        });

        /// <summary>
        /// The activities the intent's flags finish, as Android does: NewTask with ClearTask every one of
        /// the (app's one) task; ClearTop the live activity of the intent's type and those above it.
        /// </summary>
        static List<Activity> Cleared(Intent intent)
        {
            var live = started.Where(a => !a.IsFinishing && a.State != Activity.LifecycleState.Destroyed).ToList();
            if (intent.Flags.HasFlag(ActivityFlags.NewTask | ActivityFlags.ClearTask)) return live;
            var index = intent.Flags.HasFlag(ActivityFlags.ClearTop) ? live.FindLastIndex(a => a.GetType() == intent.ComponentType) : -1;
            return index < 0 ? new List<Activity>() : live.Skip(index).ToList();
        }

        /// <summary>Runs the activity's teardown (OnPause, OnStop, OnDestroy as far as needed).</summary>
        internal static void Destroy(Activity activity) => Looper.RunOnMain(() =>
        {
            if (activity.State == Activity.LifecycleState.Destroyed) return;
            if (activity.State == Activity.LifecycleState.Resumed) { activity.State = Activity.LifecycleState.Paused; activity.OnPause(); }
            if (activity.State == Activity.LifecycleState.Paused || activity.State == Activity.LifecycleState.Started) { activity.State = Activity.LifecycleState.Stopped; activity.OnStop(); }
            activity.State = Activity.LifecycleState.Destroyed;
            activity.OnDestroy();
            if (Current == activity)
            {
                Current = null;
                lock (pending) if (pending.Count > 0) return; // the queued activity comes on top instead
                ResumeBelow(activity);
            }
        });

        /// <summary>As Android does when the front activity finishes: the live activity below it comes back (OnRestart, OnStart, OnResume).</summary>
        static void ResumeBelow(Activity finished)
        {
            var below = started.FindLast(a => a != finished && !a.IsFinishing && a.State != Activity.LifecycleState.Destroyed);
            if (below == null) return;
            Current = below;
            if (below.State == Activity.LifecycleState.Stopped) { below.OnRestart(); below.State = Activity.LifecycleState.Started; below.OnStart(); }
            below.State = Activity.LifecycleState.Resumed;
            below.OnResume();
            below.ShowOptionsMenu();
            ActivityResumed?.Invoke(below);
        }

        internal static object Create(Type type)
        {
            var ctor = type.GetConstructor(Type.EmptyTypes);
            if (ctor != null) return ctor.Invoke(null);
            return Activator.CreateInstance(type, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        }
    }

    public class Activity : ContextThemeWrapper
    {
        internal enum LifecycleState { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

        readonly LayoutView root;
        Intent intent;

        public Activity()
        {
            root = new LayoutView(this);
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            root = new LayoutView(this);
        }

        internal LifecycleState State { get; set; }

        internal void Attach(Application application) => Application = application;

        public Application Application { get; private set; }
        public virtual Intent Intent { get => intent ?? (intent = new Intent()); set => intent = value; }
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed => State == LifecycleState.Destroyed;
        public virtual string Title { get; set; }
        public Java.Lang.ICharSequence TitleFormatted { get; set; }
        public Window Window { get; } = new Window();
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        FragmentManager fragmentManager;
        public virtual FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager { Activity = this });
        /// <summary>
        /// An action bar always stands here, whereas Android gives null when the activity's theme
        /// has none.
        /// </summary>
        public ActionBar ActionBar { get; } = new ActionBar();
        public virtual Window CurrentFocusWindow => Window;
        /// <summary>
        /// Always null here; Android gives the view that has focus in the activity's window.
        /// </summary>
        public View CurrentFocus => null;
        public int RequestedOrientationValue { get; set; }
        public Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }
        public Result ResultCode { get; private set; }
        public Intent ResultData { get; private set; }

        /// <summary>The root of the content view: the views of the layout set on it.</summary>
        public View ContentView => root;

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnResume() { }
        /// <summary>
        /// Never called here; Android calls OnPostResume after OnResume.
        /// </summary>
        protected internal virtual void OnPostResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }
        protected internal virtual void OnNewIntent(Intent intent) { }
        /// <summary>
        /// OnSaveInstanceState and OnRestoreInstanceState are never called by this stub's host, and
        /// OnCreate and OnPostCreate always get a null bundle; Android calls OnSaveInstanceState as
        /// an activity stops and hands the saved bundle back to the activity it recreates.
        /// </summary>
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        /// <summary>
        /// Never called here: StartActivityForResult only starts the activity and drops the request
        /// code, and SetResult's values reach no caller, whereas Android hands them to the starting
        /// activity's OnActivityResult when the started one finishes.
        /// </summary>
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        Menu optionsMenu;
        bool optionsMenuDue;

        /// <summary>
        /// The options menu as the toolbar shows it: created when the activity is shown and again after
        /// InvalidateOptionsMenu (once the UI work that asked ends): OnCreateOptionsMenu, then the added
        /// fragments' with an options menu, then OnPrepareOptionsMenu the same way.
        /// </summary>
        public IMenu OptionsMenu => Looper.RunOnMain(() =>
        {
            if (optionsMenu == null) CreateOptionsMenu();
            return optionsMenu;
        });

        void CreateOptionsMenu()
        {
            var menu = new Menu();
            optionsMenu = menu;
            OnCreateOptionsMenu(menu);
            DispatchCreateOptionsMenu(menu);
            OnPrepareOptionsMenu(menu);
            DispatchPrepareOptionsMenu(menu);
        }

        /// <summary>The activity is shown: its menu is created unless it stands.</summary>
        internal void ShowOptionsMenu() { if (optionsMenu == null) InvalidateOptionsMenu(); }

        internal virtual void DispatchCreateOptionsMenu(IMenu menu) { }
        internal virtual void DispatchPrepareOptionsMenu(IMenu menu) { }

        /// <summary>A tap on an item of the options menu: the activity's OnOptionsItemSelected, then its fragments', until one takes it.</summary>
        internal bool SelectOptionsItem(IMenuItem item) => OnOptionsItemSelected(item) || DispatchOptionsItemSelected(item);
        internal virtual bool DispatchOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnAttachedToWindow() { }
        public virtual void OnDetachedFromWindow() { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual bool DispatchTouchEvent(MotionEvent ev) => false;
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;

        public virtual void SetContentView(int layoutResId) { root.RemoveAllViews(); LayoutBuilder.Inflate(layoutResId, this, root, true, this); }
        public virtual void SetContentView(View view) { root.RemoveAllViews(); root.AddView(view); }

        public T FindViewById<T>(int id) where T : View => root.FindViewById<T>(id);
        public View FindViewById(int id) => root.FindViewById(id);

        public virtual void Finish() => Looper.RunOnMain(() =>
        {
            IsFinishing = true;
            if (State == LifecycleState.Resumed || State == LifecycleState.Paused || State == LifecycleState.Stopped)
                ActivityHost.Destroy(this);
        });

        public void SetResult(Result resultCode) => ResultCode = resultCode;
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivity(activityType);
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        /// <summary>Runs the action now when the thread does UI work, else posts it to the main looper (as Android does).</summary>
        public void RunOnUiThread(Action action)
        {
            if (Looper.MyLooper() == Looper.MainLooper) action();
            else new Handler(Looper.MainLooper).Post(action);
        }
        public void InvalidateOptionsMenu() => Looper.RunOnMain(() =>
        {
            optionsMenu = null;
            if (optionsMenuDue) return;
            optionsMenuDue = true;
            Looper.AfterWork(() =>
            {
                optionsMenuDue = false;
                if (optionsMenu == null && State == LifecycleState.Resumed && !IsFinishing) CreateOptionsMenu();
            });
        });
        /// <summary>
        /// Does nothing here: no prompt is shown and OnRequestPermissionsResult is never called,
        /// unlike Android, which asks the user and then calls it with the answers.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }
        public void SetTheme(int resid) { }
        /// <summary>
        /// Every permission counts as granted here; Android answers Denied for a dangerous
        /// permission the user has not granted.
        /// </summary>
        public Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
    }

    /// <summary>What the host and the tests do as a user on the toolbar of the activity in front.</summary>
    public static class OptionsMenuInput
    {
        /// <summary>Taps the options menu's item with the id; refused when the activity is not in front or the item is not shown.</summary>
        public static bool TapMenuItem(this Activity activity, int itemId) => Tap(activity, item => item.ItemId == itemId, "id " + itemId);

        /// <summary>Taps the options menu's item with the title.</summary>
        public static bool TapMenuItem(this Activity activity, string title) => Tap(activity, item => item.Title == title, "\"" + title + "\"");

        static bool Tap(Activity activity, Func<IMenuItem, bool> match, string which) => Looper.RunOnMain(() =>
        {
            if (activity.State != Activity.LifecycleState.Resumed) throw new InvalidOperationException("A user can't tap a menu item of " + activity.GetType().Name + ": it is not in front (" + activity.State + ").");
            var menu = activity.OptionsMenu;
            var items = Enumerable.Range(0, menu.Size()).Select(menu.GetItem).ToList();
            var item = items.FirstOrDefault(match);
            if (item == null || !item.IsVisible || !item.IsEnabled)
                throw new InvalidOperationException("A user can't tap the menu item " + which + " of " + activity.GetType().Name + ": " + (item == null ? "the menu has no such item" : item.IsVisible ? "it is disabled" : "it is hidden")
                    + " (items: " + string.Join(", ", items.Select(i => i.ItemId + " \"" + i.Title + "\"" + (i.IsVisible ? "" : " hidden"))) + ").");
            return activity.SelectOptionsItem(item);
        });
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool IsShowing { get; private set; } = true;
        public void Show() => IsShowing = true;
        public void Hide() => IsShowing = false;
        public void SetDisplayHomeAsUpEnabled(bool value) { }
        public void SetHomeButtonEnabled(bool value) { }
    }

    /// <summary>A dialog keeps its content and whether it is showing; nothing is drawn.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        readonly LayoutView root;

        public Dialog(Context context) : this(context, 0) { }

        public Dialog(Context context, int themeResId)
        {
            Context = context;
            root = new LayoutView(context);
        }

        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public Window Window { get; } = new Window();
        public View ContentView => root;

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;

        /// <summary>
        /// Never called here; Android's Dialog runs OnCreate the first time it is shown.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState) { }

        /// <summary>The dialog shown last, so a host or a test can reach it and press its buttons.</summary>
        public static Dialog LastShown { get; private set; }

        public virtual void Show() => Looper.RunOnMain(() =>
        {
            IsShowing = true;
            LastShown = this;
            ShowEvent?.Invoke(this, EventArgs.Empty);
        });

        public virtual void Dismiss() => Looper.RunOnMain(() =>
        {
            if (!IsShowing) return;
            IsShowing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        });

        public virtual void Cancel() => Looper.RunOnMain(() =>
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        });

        public void Hide() => IsShowing = false;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public virtual void SetTitle(string title) => Title = title;
        public string Title { get; private set; }
        public void SetContentView(int layoutResId) { root.RemoveAllViews(); LayoutBuilder.Inflate(layoutResId, Context, root, true, this); }
        public void SetContentView(View view) { root.RemoveAllViews(); root.AddView(view); }
        public T FindViewById<T>(int id) where T : View => root.FindViewById<T>(id);
        /// <summary>
        /// Each call adds one more handler, and a null listener adds one that does nothing; Android
        /// keeps a single dismiss listener, so a later call replaces the earlier one and null
        /// removes it.
        /// </summary>
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => DismissEvent += (s, e) => listener?.OnDismiss(this);
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) { }

        public string Message { get; internal set; }
        public View View { get; internal set; }
        internal readonly Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        /// <summary>Presses one of the dialog's buttons: raises its handler and dismisses the dialog.</summary>
        public void Press(DialogButtonType which) => Looper.RunOnMain(() =>
        {
            if (Buttons.TryGetValue(which, out var button)) button.Value?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
        });

        public void SetMessage(string message) => Message = message;
        public void SetView(View view) => View = view;

        /// <summary>The list entries set with Builder.SetItems.</summary>
        public string[] Items { get; internal set; }
        internal EventHandler<DialogClickEventArgs> ItemsHandler;

        /// <summary>Picks the list entry at the index: raises the items handler and dismisses the dialog.</summary>
        public void PressItem(int which) => Looper.RunOnMain(() =>
        {
            ItemsHandler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        });

        readonly Dictionary<int, Button> buttonViews = new Dictionary<int, Button>();

        /// <summary>The button view for Positive, Negative or Neutral; clicking it presses that button.</summary>
        public Button GetButton(int whichButton)
        {
            // A button view is made on demand here whether or not the dialog was shown; Android's
            // AlertDialog returns null for its buttons until the dialog has been shown.
            if (!buttonViews.TryGetValue(whichButton, out var button))
            {
                button = new Button(Context);
                if (Buttons.TryGetValue((DialogButtonType)whichButton, out var b)) button.Text = b.Key;
                button.Click += (s, e) => Press((DialogButtonType)whichButton);
                buttonViews[whichButton] = button;
            }
            return button;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            View view;
            string[] items;
            EventHandler<DialogClickEventArgs> itemsHandler;
            bool cancelable = true;
            readonly Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons = new Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

            public Builder(Context context) { this.context = context; }
            public Builder(Context context, int themeResId) { this.context = context; }

            public Builder SetTitle(string value) { title = value; return this; }
            public Builder SetTitle(int resId) { title = context.GetString(resId); return this; }
            public Builder SetMessage(string value) { message = value; return this; }
            public Builder SetMessage(int resId) { message = context.GetString(resId); return this; }
            public Builder SetView(View value) { view = value; return this; }
            public Builder SetItems(string[] values, EventHandler<DialogClickEventArgs> handler) { items = values; itemsHandler = handler; return this; }
            public Builder SetCancelable(bool value) { cancelable = value; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Positive] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Negative] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Neutral] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler); return this; }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context) { Message = message, View = view, Items = items, ItemsHandler = itemsHandler };
                dialog.SetTitle(title);
                dialog.SetCancelable(cancelable);
                foreach (var kv in buttons) dialog.Buttons[kv.Key] = kv.Value;
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        public void SetProgressStyle(ProgressDialogStyle style) { }
        public static ProgressDialog Show(Context context, string title, string message) { var d = new ProgressDialog(context); d.SetTitle(title); d.SetMessage(message); d.Show(); return d; }
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate) { var d = Show(context, title, message); d.Indeterminate = indeterminate; return d; }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class DatePickerDialog : AlertDialog
    {
        readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, month, dayOfMonth);
        }

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : this(context, (IOnDateSetListener)null, year, monthOfYear, dayOfMonth)
        {
            DateSet += callBack;
        }

        public DatePicker DatePicker { get; }
        public event EventHandler<DateSetEventArgs> DateSet;

        /// <summary>Confirms the picker's date, as the OK button does.</summary>
        public void Confirm() => Looper.RunOnMain(() =>
        {
            listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
            DateSet?.Invoke(this, new DateSetEventArgs(DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
            Dismiss();
        });

        public interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int month, int day) { Date = new DateTime(year, month + 1, day); }
            public DateTime Date { get; }
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            TimeSet += callBack;
            HourOfDay = hourOfDay;
            Minute = minute;
        }

        public TimePickerDialog(Context context, int themeResId, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : this(context, callBack, hourOfDay, minute, is24HourView) { }

        public int HourOfDay { get; private set; }
        public int Minute { get; private set; }
        public event EventHandler<TimeSetEventArgs> TimeSet;

        public void UpdateTime(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }

        /// <summary>Confirms the current time, as the OK button does.</summary>
        public void Confirm() => Looper.RunOnMain(() =>
        {
            TimeSet?.Invoke(this, new TimeSetEventArgs(HourOfDay, Minute));
            Dismiss();
        });

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    /// <summary>Native (non-support) fragments: only dialog fragments are used.</summary>
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnPause() { }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>
        /// The fragment's OnCreate, OnCreateDialog and OnResume run at once here; Android's
        /// DialogFragment.Show commits a fragment transaction, so they run later, when that
        /// transaction is carried out.
        /// </summary>
        public virtual void Show(FragmentManager manager, string tag) => Looper.RunOnMain(() =>
        {
            Tag = tag;
            Activity = manager.Activity;
            OnCreate(null);
            Dialog = OnCreateDialog(null);
            Dialog?.Show();
            OnResume();
        });

        public virtual void Dismiss() => Looper.RunOnMain(() =>
        {
            OnPause();
            Dialog?.Dismiss();
        });
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal Activity Activity { get; set; }
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    [Flags]
    public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    /// <summary>
    /// The phone's one notification manager (every context's): keeps the channels and the notifications
    /// posted, by id (a later one of the same id takes the earlier one's place), and tells of each post.
    /// </summary>
    public sealed class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Shared = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        NotificationManager() { }

        public Dictionary<int, Notification> Posted { get; } = new Dictionary<int, Notification>();

        /// <summary>Raised with each notification posted, and its id.</summary>
        public static event Action<int, Notification> NotificationPosted;

        public static NotificationManager FromContext(Context context) => Shared;

        public NotificationChannel GetNotificationChannel(string channelId) { lock (channels) return channels.TryGetValue(channelId, out var c) ? c : null; }
        public void CreateNotificationChannel(NotificationChannel channel) { lock (channels) channels[channel.Id] = channel; }

        /// <summary>
        /// Every notification is kept here whatever its channel; on Android versions with
        /// notification channels, one posted to a channel that was never created is not shown.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            lock (Posted) Posted[id] = notification;
            NotificationPosted?.Invoke(id, notification);
        }

        public void Cancel(int id) { lock (Posted) Posted.Remove(id); }
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }
        public Intent Intent { get; }
        /// <summary>
        /// Each call makes a new PendingIntent and ignores the request code and flags; Android
        /// hands back the same pending intent for a matching intent and request code, updating or
        /// cancelling it as the flags direct.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    public sealed class Notification : Java.Lang.Object
    {
        public string ChannelId { get; private set; }
        public string ContentTitle { get; private set; }
        public string ContentText { get; private set; }
        public PendingIntent ContentIntent { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }

            /// <summary>
            /// The icon is dropped here; Android refuses to post a notification that has no small
            /// icon.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetColor(int argb) => this;
            public Builder SetContentTitle(string title) { n.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { n.ContentText = text; return this; }
            public Builder SetVibrate(long[] pattern) => this;
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetDefaults(NotificationDefaults defaults) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Notification Build() => n;
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum Permission { Denied = -1, Granted = 0 }
}
