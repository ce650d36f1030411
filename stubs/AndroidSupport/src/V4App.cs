// Stand-in for the Android support library (Android.Support.V4.App): fragments and their manager.
// A committed transaction runs at once and drives each fragment through its lifecycle, up to the state
// of its activity. Nothing renders.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal enum LifecycleState { Initialized, Attached, Created, ViewCreated, Started, Resumed }

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal LifecycleState State { get; set; }
        FragmentManager childFragmentManager;

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public Android.Views.View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public FragmentManager ChildFragmentManager => childFragmentManager ?? (childFragmentManager = new FragmentManager(Activity, this));
        public Fragment ParentFragment { get; internal set; }
        public Fragment TargetFragment { get; private set; }
        public int TargetRequestCode { get; private set; }
        public bool RetainInstance { get; set; }
        bool hasOptionsMenu;

        /// <summary>Whether the fragment adds to its activity's options menu; a change renews the menu.</summary>
        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set { if (hasOptionsMenu == value) return; hasOptionsMenu = value; if (IsAdded && !IsHidden) Activity?.InvalidateOptionsMenu(); }
        }
        public bool IsAdded => State >= LifecycleState.Attached;
        public bool IsDetached { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool IsVisible => IsAdded && !IsHidden && View != null;
        public bool IsResumed => State == LifecycleState.Resumed;
        public bool UserVisibleHint { get; set; } = true;
        public bool MenuVisibility { get; private set; } = true;
        public Resources Resources => Activity?.Resources ?? new Resources();
        public LayoutInflater LayoutInflater => new LayoutInflater(Activity);

        public string GetString(int resId) => Resources.GetString(resId);
        public void SetHasOptionsMenu(bool hasMenu) => HasOptionsMenu = hasMenu;
        public void SetMenuVisibility(bool menuVisible)
        {
            if (MenuVisibility == menuVisible) return;
            MenuVisibility = menuVisible;
            if (HasOptionsMenu && IsAdded && !IsHidden) Activity?.InvalidateOptionsMenu();
        }
        public void SetTargetFragment(Fragment fragment, int requestCode) { TargetFragment = fragment; TargetRequestCode = requestCode; }
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        /// <summary>
        /// This stub drops the request code and only starts the activity, so OnActivityResult is
        /// never called; on Android, StartActivityForResult delivers the result to the fragment's
        /// OnActivityResult.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivity(intent);
        public FragmentActivity RequireActivity() => Activity ?? throw new InvalidOperationException("Fragment not attached to an activity.");
        public Context RequireContext() => RequireActivity();
        /// <summary>
        /// This stub asks no one and at once reports every requested permission as granted to
        /// OnRequestPermissionsResult; on Android, the result comes later from the system and may
        /// contain denials.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Android.Content.PM.Permission.Granted).ToArray());

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void SetUserVisibleHint(bool isVisibleToUser) => UserVisibleHint = isVisibleToUser;

        internal bool AddsToMenu => HasOptionsMenu && MenuVisibility;

        /// <summary>As Android's fragments do for their activity's options menu: this one's (when it has one) and its children's, unless hidden.</summary>
        internal void PerformCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            if (IsHidden || IsDetached || State < LifecycleState.Created) return;
            using (Android.Content.Res.ResourceTable.Owner(this)) if (AddsToMenu) OnCreateOptionsMenu(menu, inflater);
            childFragmentManager?.DispatchCreateOptionsMenu(menu, inflater);
        }

        internal void PerformPrepareOptionsMenu(IMenu menu)
        {
            if (IsHidden || IsDetached || State < LifecycleState.Created) return;
            using (Android.Content.Res.ResourceTable.Owner(this)) if (AddsToMenu) OnPrepareOptionsMenu(menu);
            childFragmentManager?.DispatchPrepareOptionsMenu(menu);
        }

        internal bool PerformOptionsItemSelected(IMenuItem item)
        {
            if (IsHidden || IsDetached || State < LifecycleState.Created) return false;
            using (Android.Content.Res.ResourceTable.Owner(this)) if (AddsToMenu && OnOptionsItemSelected(item)) return true;
            return childFragmentManager?.DispatchOptionsItemSelected(item) ?? false;
        }

        /// <summary>Moves the fragment up to the target state, calling the lifecycle methods on the way.</summary>
        internal void MoveUp(LifecycleState target, ViewGroup container)
        {
            using (Android.Content.Res.ResourceTable.Owner(this)) MoveUpTo(target, container);
        }

        void MoveUpTo(LifecycleState target, ViewGroup container)
        {
            if (State < LifecycleState.Attached && target >= LifecycleState.Attached)
            {
                State = LifecycleState.Attached;
                OnAttach(Activity);
            }
            if (State < LifecycleState.Created && target >= LifecycleState.Created)
            {
                State = LifecycleState.Created;
                // Every lifecycle call here gets a null Bundle, even for a fragment that is added
                // again, whereas Android passes the saved state when it recreates a fragment.
                OnCreate(null);
            }
            if (State < LifecycleState.ViewCreated && target >= LifecycleState.ViewCreated)
            {
                State = LifecycleState.ViewCreated;
                // A shown dialog fragment makes its dialog before its view, as on Android (its OnResume may use what OnCreateDialog found).
                if (this is DialogFragment dialogFragment && Id == 0) dialogFragment.CreateDialog();
                View = OnCreateView(LayoutInflater.From(Activity), container, null);
                if (View != null)
                {
                    if (container != null && View.Parent == null) container.AddView(View);
                    OnViewCreated(View, null);
                }
                OnActivityCreated(null);
                OnViewStateRestored(null);
            }
            if (State < LifecycleState.Started && target >= LifecycleState.Started)
            {
                State = LifecycleState.Started;
                OnStart();
            }
            if (State < LifecycleState.Resumed && target >= LifecycleState.Resumed)
            {
                State = LifecycleState.Resumed;
                OnResume();
            }
            childFragmentManager?.MoveAll(State);
        }

        /// <summary>Moves the fragment down to the target state.</summary>
        internal void MoveDown(LifecycleState target)
        {
            childFragmentManager?.MoveAll(target < State ? target : State);
            if (State == LifecycleState.Resumed && target < LifecycleState.Resumed) { State = LifecycleState.Started; OnPause(); }
            if (State == LifecycleState.Started && target < LifecycleState.Started) { State = LifecycleState.ViewCreated; OnStop(); }
            if (State == LifecycleState.ViewCreated && target < LifecycleState.ViewCreated)
            {
                State = LifecycleState.Created;
                OnDestroyView();
                if (View?.Parent is ViewGroup parent) parent.RemoveView(View);
                View = null;
            }
            if (State == LifecycleState.Created && target < LifecycleState.Created) { State = LifecycleState.Attached; OnDestroy(); }
            if (State == LifecycleState.Attached && target < LifecycleState.Attached) { State = LifecycleState.Initialized; OnDetach(); }
        }
    }

    public class DialogFragment : Fragment, IDialogInterface
    {
        public const int StyleNormal = 0;
        public const int StyleNoTitle = 1;
        public const int StyleNoFrame = 2;

        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Android.App.Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;
        public bool ShowsDialog { get; set; } = true;

        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) => new Android.App.Dialog(Activity);
        public virtual void SetupDialog(Android.App.Dialog dialog, int style) { }
        /// <summary>
        /// This stub ignores both the style and the theme; on Android, SetStyle sets the style and
        /// theme that the dialog is created with.
        /// </summary>
        public void SetStyle(int style, int theme) { }
        public virtual void OnDismiss(IDialogInterface dialog) { }
        public virtual void OnCancel(IDialogInterface dialog) { }

        /// <summary>Adds the fragment and shows its dialog, with the fragment's view as the dialog's content.</summary>
        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual int Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag).Commit();
            // This stub always returns 0; on Android, this overload returns the back stack
            // identifier that the transaction's commit gave.
            return 0;
        }

        internal void CreateDialog()
        {
            if (!ShowsDialog) return;
            Dialog = OnCreateDialog(null);
            if (Dialog != null) SetupDialog(Dialog, StyleNormal);
        }

        internal void ShowDialog()
        {
            if (Dialog == null) return;
            if (View != null && View.Parent == null) Dialog.SetContentView(View);
            Dialog.SetCancelable(Cancelable);
            Dialog.DismissEvent += (s, e) => OnDismiss(this);
            Dialog.Show();
        }

        public virtual void Dismiss() => Looper.RunOnMain(() =>
        {
            Dialog?.Dismiss();
            FragmentManager?.BeginTransaction().Remove(this).Commit();
        });

        public virtual void DismissAllowingStateLoss() => Dismiss();

        void IDialogInterface.Dismiss() => Dismiss();
        void IDialogInterface.Cancel() { OnCancel(this); Dismiss(); }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => manager ?? (manager = new FragmentManager(this, null));

        protected internal override void OnStart() { base.OnStart(); SupportFragmentManager.MoveAll(Fragment.LifecycleState.Started); }
        protected internal override void OnResume() { base.OnResume(); SupportFragmentManager.MoveAll(Fragment.LifecycleState.Resumed); }
        protected internal override void OnPause() { SupportFragmentManager.MoveAll(Fragment.LifecycleState.Started); base.OnPause(); }
        protected internal override void OnStop() { SupportFragmentManager.MoveAll(Fragment.LifecycleState.ViewCreated); base.OnStop(); }
        protected internal override void OnDestroy() { SupportFragmentManager.MoveAll(Fragment.LifecycleState.Initialized); base.OnDestroy(); }

        /// <summary>Pops the back stack first, as the support activity does.</summary>
        public override void OnBackPressed() => Looper.RunOnMain(() =>
        {
            if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed();
        });

        public virtual void OnAttachFragment(Fragment fragment) { }
        public void SupportInvalidateOptionsMenu() => InvalidateOptionsMenu();

        internal override void DispatchCreateOptionsMenu(IMenu menu) => SupportFragmentManager.DispatchCreateOptionsMenu(menu, MenuInflater);
        internal override void DispatchPrepareOptionsMenu(IMenu menu) => SupportFragmentManager.DispatchPrepareOptionsMenu(menu);
        internal override bool DispatchOptionsItemSelected(IMenuItem item) => SupportFragmentManager.DispatchOptionsItemSelected(item);

        internal Fragment.LifecycleState FragmentTarget =>
            IsFinishing ? Fragment.LifecycleState.Initialized
            : State == LifecycleState.Resumed ? Fragment.LifecycleState.Resumed
            : State == LifecycleState.Started || State == LifecycleState.Paused ? Fragment.LifecycleState.Started
            : Fragment.LifecycleState.ViewCreated;
    }

    public abstract class FragmentTransaction : Java.Lang.Object
    {
        public const int TransitFragmentOpen = 4097;
        public const int TransitFragmentClose = 8194;
        public const int TransitFragmentFade = 4099;

        public abstract FragmentTransaction Add(int containerViewId, Fragment fragment);
        public abstract FragmentTransaction Add(int containerViewId, Fragment fragment, string tag);
        public abstract FragmentTransaction Add(Fragment fragment, string tag);
        public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment);
        public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag);
        public abstract FragmentTransaction Remove(Fragment fragment);
        public abstract FragmentTransaction Show(Fragment fragment);
        public abstract FragmentTransaction Hide(Fragment fragment);
        public abstract FragmentTransaction Detach(Fragment fragment);
        public abstract FragmentTransaction Attach(Fragment fragment);
        public abstract FragmentTransaction AddToBackStack(string name);
        /// <summary>
        /// This call and the next four return the transaction unchanged and have no effect in this
        /// stub, whereas on Android they set animations, transitions, shared elements or reordering
        /// for the transaction.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        public FragmentTransaction SetTransition(int transit) => this;
        public FragmentTransaction AddSharedElement(Android.Views.View sharedElement, string name) => this;
        public FragmentTransaction SetReorderingAllowed(bool reorderingAllowed) => this;
        public abstract int Commit();
        public int CommitAllowingStateLoss() => Commit();
        public void CommitNow() => Commit();
        public void CommitNowAllowingStateLoss() => Commit();
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly Fragment parent;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<Fragment> kept = new List<Fragment>(); // removed, but a back stack entry holds them: their view went, they stay
        readonly List<BackStackRecord> backStack = new List<BackStackRecord>();

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            this.activity = activity;
            this.parent = parent;
        }

        public event EventHandler BackStackChanged;

        public IList<Fragment> Fragments => added.ToList();
        public int BackStackEntryCount => backStack.Count;
        public bool IsDestroyed => activity?.IsDestroyed ?? false;
        /// <summary>
        /// This is always false in this stub; on Android, it turns true once the host's state has
        /// been saved, and commits after that throw unless they allow state loss.
        /// </summary>
        public bool IsStateSaved => false;

        public FragmentTransaction BeginTransaction() => new BackStackRecord(this);

        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag) ?? kept.LastOrDefault(f => f.Tag == tag);
        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.Id == id) ?? kept.LastOrDefault(f => f.Id == id);

        public IBackStackEntry GetBackStackEntryAt(int index) => backStack[index];

        /// <summary>
        /// Because a commit runs at once in this stub, nothing is ever pending and this always
        /// returns false; on Android, it runs the queued transactions and returns true if any ran.
        /// </summary>
        public bool ExecutePendingTransactions() => false;

        public void PopBackStack() => PopBackStackImmediate();
        public void PopBackStack(string name, int flags) => PopBackStackImmediate(name, flags);
        public void PopBackStack(int id, int flags) { if (id >= 0 && id < backStack.Count) PopBackStackImmediate(backStack[id].Name, flags); }

        public const int PopBackStackInclusive = 1;

        /// <summary>Runs as UI work (Looper.RunOnMain), as do the other pops and a transaction's commit.</summary>
        public bool PopBackStackImmediate() => Looper.RunOnMain(() => Execute(() =>
        {
            if (backStack.Count == 0) return false;
            var record = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            record.Reverse();
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }));

        bool executing; // a transaction or pop of this manager runs
        readonly Queue<BackStackRecord> pending = new Queue<BackStackRecord>();

        /// <summary>
        /// Runs a transaction or pop; a commit that a fragment makes meanwhile (from its lifecycle) runs after it, in turn,
        /// as Android's queue of transactions runs them, so the back stack keeps the order of the steps.
        /// </summary>
        T Execute<T>(Func<T> work)
        {
            if (executing) return work();
            executing = true;
            try
            {
                var result = work();
                while (pending.Count > 0) pending.Dequeue().Apply();
                return result;
            }
            finally { executing = false; }
        }

        internal int Commit(BackStackRecord record)
        {
            if (!executing) return Execute(record.Apply);
            pending.Enqueue(record);
            return -1;
        }

        /// <summary>Pops down to the named entry (and it too when flags is PopBackStackInclusive).</summary>
        public bool PopBackStackImmediate(int id, int flags) => id >= 0 && id < backStack.Count && PopBackStackImmediate(backStack[id].Name, flags);

        public bool PopBackStackImmediate(string name, int flags) => Looper.RunOnMain(() => Execute(() =>
        {
            if (name == null) return (flags & PopBackStackInclusive) != 0 ? PopTo(0) : PopBackStackImmediate();
            var index = backStack.FindLastIndex(r => r.Name == name);
            if (index < 0) return false;
            return PopTo((flags & PopBackStackInclusive) != 0 ? index : index + 1);
        }));

        /// <summary>
        /// Pops the entries above the first <paramref name="keep"/> as one step, as Android does: their transactions are
        /// reversed on the lists of fragments first, then only the fragments whose place changed move, so a fragment added
        /// and removed again on the way down does not come back; the back stack changes once.
        /// </summary>
        bool PopTo(int keep)
        {
            if (backStack.Count <= keep) return false;
            var records = backStack.Skip(keep).Reverse().ToList();
            backStack.RemoveRange(keep, backStack.Count - keep);
            var before = added.ToList();
            settling = new List<Fragment>();
            foreach (var record in records) record.Reverse();
            var touched = settling.Distinct().ToList();
            settling = null;
            foreach (var f in touched.Where(f => !added.Contains(f)))
            {
                if (before.Contains(f)) MenuChanged(f);
                kept.Remove(f);
                Leave(f, false);
            }
            foreach (var f in added.Where(f => touched.Contains(f) && !before.Contains(f)).ToList()) Enter(f);
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public void PutFragment(Bundle bundle, string key, Fragment fragment) => bundle.PutInt(key, added.IndexOf(fragment));

        public Fragment GetFragment(Bundle bundle, string key)
        {
            var index = bundle.GetInt(key, -1);
            return index >= 0 && index < added.Count ? added[index] : null;
        }

        Fragment.LifecycleState Target
        {
            get
            {
                // A child added while its parent makes its view (a view pager's page) waits, as on Android, until that view stands to find its container in it.
                if (parent != null) return parent.State == Fragment.LifecycleState.ViewCreated && parent.View == null ? Fragment.LifecycleState.Created : parent.State;
                return activity?.FragmentTarget ?? Fragment.LifecycleState.Created;
            }
        }

        internal void MoveAll(Fragment.LifecycleState state)
        {
            foreach (var f in added.ToList())
            {
                if (f.IsDetached) continue;
                if (state > f.State) f.MoveUp(state, Container(f.Id)); else f.MoveDown(state);
            }
            foreach (var f in kept.ToList()) if (state < f.State) f.MoveDown(state);
        }

        ViewGroup Container(int id)
        {
            if (id == 0) return null;
            if (parent != null) return parent.View?.FindViewById<ViewGroup>(id);
            return activity?.FindViewById<ViewGroup>(id);
        }

        internal void DispatchCreateOptionsMenu(IMenu menu, MenuInflater inflater) { foreach (var f in added.ToList()) f.PerformCreateOptionsMenu(menu, inflater); }
        internal void DispatchPrepareOptionsMenu(IMenu menu) { foreach (var f in added.ToList()) f.PerformPrepareOptionsMenu(menu); }
        internal bool DispatchOptionsItemSelected(IMenuItem item) => added.ToList().Any(f => f.PerformOptionsItemSelected(item));

        /// <summary>A fragment with an options menu came, went, showed or hid: the activity's menu is renewed.</summary>
        void MenuChanged(Fragment f) { if (f.AddsToMenu) activity?.InvalidateOptionsMenu(); }

        List<Fragment> settling; // while a pop of several entries runs: the fragments it added or removed, moved once it ends

        internal void AddFragment(Fragment f, int containerId, string tag)
        {
            f.Activity = activity;
            f.FragmentManager = this;
            f.ParentFragment = parent;
            f.Id = containerId;
            f.Tag = tag;
            f.IsRemoving = false;
            f.IsDetached = false;
            kept.Remove(f);
            if (!added.Contains(f)) added.Add(f);
            if (settling != null) settling.Add(f);
            else Enter(f);
        }

        void Enter(Fragment f)
        {
            if (activity != null) activity.OnAttachFragment(f);
            f.MoveUp(Target, Container(f.Id));
            if (f is DialogFragment dialog && f.Id == 0) dialog.ShowDialog();
            MenuChanged(f);
        }

        /// <summary>Removes the fragment; one that a back stack entry holds (keep) only loses its view, as on Android, and comes back on pop.</summary>
        internal void RemoveFragment(Fragment f, bool keep)
        {
            if (!added.Remove(f)) return;
            f.IsRemoving = true;
            if (settling != null) { settling.Add(f); return; }
            MenuChanged(f);
            Leave(f, keep);
        }

        void Leave(Fragment f, bool keep)
        {
            if (keep || backStack.Any(r => r.Holds(f)))
            {
                f.MoveDown(Fragment.LifecycleState.Created);
                if (!kept.Contains(f)) kept.Add(f);
                return;
            }
            f.MoveDown(f.RetainInstance ? Fragment.LifecycleState.Created : Fragment.LifecycleState.Initialized);
            if (f.RetainInstance) f.MoveDown(Fragment.LifecycleState.Initialized);
        }

        internal void SetHidden(Fragment f, bool hidden)
        {
            if (f.IsHidden == hidden) return;
            f.IsHidden = hidden;
            if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            f.OnHiddenChanged(hidden);
            MenuChanged(f);
        }

        internal void SetDetached(Fragment f, bool detached)
        {
            if (detached) { f.MoveDown(Fragment.LifecycleState.Created); f.IsDetached = true; }
            else { f.IsDetached = false; f.MoveUp(Target, Container(f.Id)); }
            MenuChanged(f);
        }

        internal void Push(BackStackRecord record)
        {
            backStack.Add(record);
            BackStackChanged?.Invoke(this, EventArgs.Empty);
        }

        internal IEnumerable<Fragment> InContainer(int containerId) => added.Where(f => f.Id == containerId && containerId != 0).ToList();

        public interface IBackStackEntry : IJavaObject
        {
            string Name { get; }
            int Id { get; }
        }

        /// <summary>A transaction; kept on the back stack when AddToBackStack was called, so it can be reversed.</summary>
        internal sealed class BackStackRecord : FragmentTransaction, IBackStackEntry
        {
            enum Op { Add, Remove, Show, Hide, Detach, Attach }

            readonly FragmentManager manager;
            readonly List<Tuple<Op, Fragment, int, string>> ops = new List<Tuple<Op, Fragment, int, string>>();
            bool addToBackStack;
            bool committed;

            public BackStackRecord(FragmentManager manager) { this.manager = manager; }

            public string Name { get; private set; }
            public int Id { get; private set; }

            FragmentTransaction Push(Op op, Fragment f, int container, string tag)
            {
                ops.Add(Tuple.Create(op, f, container, tag));
                return this;
            }

            public override FragmentTransaction Add(int containerViewId, Fragment fragment) => Push(Op.Add, fragment, containerViewId, null);
            public override FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Push(Op.Add, fragment, containerViewId, tag);
            public override FragmentTransaction Add(Fragment fragment, string tag) => Push(Op.Add, fragment, 0, tag);

            public override FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

            public override FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
            {
                foreach (var old in manager.InContainer(containerViewId))
                    if (old != fragment) Push(Op.Remove, old, containerViewId, old.Tag);
                return Push(Op.Add, fragment, containerViewId, tag);
            }

            public override FragmentTransaction Remove(Fragment fragment) => Push(Op.Remove, fragment, fragment.Id, fragment.Tag);
            public override FragmentTransaction Show(Fragment fragment) => Push(Op.Show, fragment, fragment.Id, fragment.Tag);
            public override FragmentTransaction Hide(Fragment fragment) => Push(Op.Hide, fragment, fragment.Id, fragment.Tag);
            public override FragmentTransaction Detach(Fragment fragment) => Push(Op.Detach, fragment, fragment.Id, fragment.Tag);
            public override FragmentTransaction Attach(Fragment fragment) => Push(Op.Attach, fragment, fragment.Id, fragment.Tag);

            public override FragmentTransaction AddToBackStack(string name)
            {
                addToBackStack = true;
                Name = name;
                return this;
            }

            internal bool Holds(Fragment f) => ops.Any(op => op.Item2 == f);

            public override int Commit() => Looper.RunOnMain(() =>
            {
                if (committed) throw new InvalidOperationException("commit already called");
                committed = true;
                return manager.Commit(this);
            });

            internal int Apply()
            {
                foreach (var op in ops) Run(op.Item1, op.Item2, op.Item3, op.Item4, addToBackStack);
                if (!addToBackStack) return -1;
                Id = manager.BackStackEntryCount;
                manager.Push(this);
                return Id;
            }

            void Run(Op op, Fragment f, int container, string tag, bool keep = false)
            {
                switch (op)
                {
                    case Op.Add: manager.AddFragment(f, container, tag ?? f.Tag); break;
                    case Op.Remove: manager.RemoveFragment(f, keep); break;
                    case Op.Show: manager.SetHidden(f, false); break;
                    case Op.Hide: manager.SetHidden(f, true); break;
                    case Op.Detach: manager.SetDetached(f, true); break;
                    case Op.Attach: manager.SetDetached(f, false); break;
                }
            }

            internal void Reverse()
            {
                for (int i = ops.Count - 1; i >= 0; i--)
                {
                    var op = ops[i];
                    switch (op.Item1)
                    {
                        case Op.Add: Run(Op.Remove, op.Item2, op.Item3, op.Item4); break;
                        case Op.Remove: Run(Op.Add, op.Item2, op.Item3, op.Item4); break;
                        case Op.Show: Run(Op.Hide, op.Item2, op.Item3, op.Item4); break;
                        case Op.Hide: Run(Op.Show, op.Item2, op.Item3, op.Item4); break;
                        case Op.Detach: Run(Op.Attach, op.Item2, op.Item3, op.Item4); break;
                        case Op.Attach: Run(Op.Detach, op.Item2, op.Item3, op.Item4); break;
                    }
                }
            }
        }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);
        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => (@object as Fragment)?.View == view;

        /// <summary>
        /// This stub always calls GetItem and adds a new fragment with no tag, and DestroyItem
        /// removes that fragment, each in its own transaction committed at once. On Android,
        /// FragmentPagerAdapter first looks for an existing fragment by a tag made from the
        /// container and item ID and re-attaches it. Its DestroyItem only detaches the fragment,
        /// and the adapter commits one transaction in FinishUpdate.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            manager.BeginTransaction().Add(container?.Id ?? 0, f).Commit();
            return f;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (@object is Fragment f) manager.BeginTransaction().Remove(f).Commit();
        }
    }

    /// <summary>
    /// This stub adds nothing to FragmentPagerAdapter. On Android, FragmentStatePagerAdapter
    /// removes the fragments of pages that are left and saves their state, then restores that state
    /// when the page is made again.
    /// </summary>
    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm) { }
    }

}
