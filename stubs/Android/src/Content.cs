// Stand-in for the Xamarin.Android host (Mono.Android): Android.Content. Intents keep their values;
// preferences are kept in files under the app's data folder; starting an activity goes through
// Android.App.ActivityHost. Nothing renders.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, SingleTop = 0x20000000, ClearTask = 0x00008000, NoHistory = 0x40000000, NoAnimation = 0x00010000 }

    public enum FileCreationMode { Private = 0, Append = 0x8 }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
        void Cancel();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string WifiService = "wifi";
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string ClipboardService = "clipboard";
        public const string LocationService = "location";
        public const string PrintService = "print";

        protected Context() { }
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        readonly Dictionary<string, object> services = new Dictionary<string, object>();

        public virtual Resources Resources => Resources.System;
        public virtual Resources.Theme Theme => Resources.SystemTheme;
        /// <summary>
        /// The package name is always the fixed "stand.in.app", whereas Android returns the
        /// installed app's own package name.
        /// </summary>
        public virtual string PackageName => "stand.in.app";
        public virtual Context ApplicationContext => Android.App.Application.Context ?? this;
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
        public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public string GetText(int resId) => Resources.GetText(resId);
        public Java.Lang.ICharSequence GetTextFormatted(int resId) => Resources.GetTextFormatted(resId);

        /// <summary>Known system services are made on first request and kept.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    service = SystemServices.Create(name, this);
                    services[name] = service;
                }
                return service as Java.Lang.Object;
            }
        }

        public virtual void StartActivity(Intent intent) => ActivityHost.Enqueue(intent);

        public virtual void StartActivity(Type type) => ActivityHost.Enqueue(new Intent(this, type));

        /// <summary>
        /// No service is created or started; the call only returns a ComponentName built from the
        /// intent's type. Android actually starts the service.
        /// </summary>
        public virtual ComponentName StartService(Intent service) => new ComponentName(PackageName, service?.ComponentType?.FullName);

        public virtual void SendBroadcast(Intent intent) => BroadcastReceiver.Deliver(this, intent);

        /// <summary>
        /// Always returns null and keeps no sticky broadcasts, whereas Android returns the last
        /// matching sticky intent, if there is one.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { BroadcastReceiver.Register(receiver, filter); return null; }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => BroadcastReceiver.Unregister(receiver);

        /// <summary>
        /// The mode argument is ignored.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual Java.IO.File FilesDir => new Java.IO.File(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-stand-in", "files"));

        public virtual Java.IO.File CacheDir => new Java.IO.File(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-stand-in", "cache"));

        /// <summary>
        /// Both overloads ignore the attribute set, the attrs and the styles, and return a new
        /// TypedArray. Android resolves these values from the set and the theme.
        /// </summary>
        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => new Android.Content.Res.TypedArray();

        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new Android.Content.Res.TypedArray();
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>
        /// The base context is only stored. No call is forwarded to it, unlike Android's
        /// ContextWrapper, which delegates every Context call to its base.
        /// </summary>
        public Context BaseContext { get; }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string cls) { PackageName = package; ClassName = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class ContentResolver : Java.Lang.Object
    {
    }

    /// <summary>An intent: the component to start, an action, data and extras, all kept.</summary>
    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Intent other) { if (other != null) { Action = other.Action; Data = other.Data; ComponentType = other.ComponentType; Flags = other.Flags; Extras.PutAll(other.Extras); } }

        /// <summary>The managed activity/service type this intent starts, if explicit.</summary>
        public Type ComponentType { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras { get; } = new Bundle();
        public string Type { get; set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { Extras.PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Extras.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, double value) { Extras.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, Java.IO.ISerializable value) { Extras.PutSerializable(name, value); return this; }
        public Intent PutExtras(Bundle extras) { Extras.PutAll(extras); return this; }

        public string GetStringExtra(string name) => Extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => Extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Extras.GetLong(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.GetBoolean(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => Extras.GetDouble(name, defaultValue);
        public Java.IO.ISerializable GetSerializableExtra(string name) => Extras.GetSerializable(name);
        public bool HasExtra(string name) => Extras.ContainsKey(name);

        /// <summary>
        /// Returns the target intent itself. Android instead returns a new ACTION_CHOOSER intent
        /// that carries the target as an extra.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => target;
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }
        public void AddAction(string action) => actions.Add(action);
        public bool HasAction(string action) => actions.Contains(action);
    }

    /// <summary>Receivers registered through a Context get the intents sent with SendBroadcast.</summary>
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> registered = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();

        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (registered) registered.Add(new KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            // Unregistering a receiver that was never registered does nothing here, whereas
            // Android throws IllegalArgumentException.
            lock (registered) registered.RemoveAll(kv => kv.Key == receiver);
        }

        internal static void Deliver(Context context, Intent intent)
        {
            List<KeyValuePair<BroadcastReceiver, IntentFilter>> targets;
            lock (registered) targets = registered.FindAll(kv => kv.Value == null || kv.Value.HasAction(intent.Action));
            // Receivers run at once, in order, on the sending thread, before SendBroadcast
            // returns. Android delivers broadcasts asynchronously on the main thread.
            foreach (var kv in targets) kv.Key.OnReceive(context, intent);
        }
    }

    public interface ISharedPreferences : IJavaObject
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>
    /// Shared preferences, one store per name for the process, kept as Android keeps them: the file
    /// shared_prefs/NAME.xml under the app's data folder (ActivityHost.DataFolder), read when the name is
    /// first asked for, written on Apply and Commit.
    /// </summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly Dictionary<string, SharedPreferences> stores = new Dictionary<string, SharedPreferences>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly string file;

        SharedPreferences(string file)
        {
            this.file = file;
            Read();
        }

        void Read()
        {
            values.Clear();
            if (!System.IO.File.Exists(file)) return;
            foreach (var e in System.Xml.Linq.XDocument.Load(file).Root.Elements())
            {
                var value = (string)e.Attribute("value");
                var invariant = System.Globalization.CultureInfo.InvariantCulture;
                values[(string)e.Attribute("name")] = e.Name.LocalName == "string" ? e.Value : e.Name.LocalName == "boolean" ? bool.Parse(value)
                    : e.Name.LocalName == "int" ? int.Parse(value, invariant) : e.Name.LocalName == "long" ? long.Parse(value, invariant) : (object)float.Parse(value, invariant);
            }
        }

        internal static SharedPreferences Get(string name)
        {
            var file = System.IO.Path.Combine(ActivityHost.DataFolder, "shared_prefs", (name ?? string.Empty) + ".xml");
            lock (stores)
            {
                if (!stores.TryGetValue(file, out var store)) stores[file] = store = new SharedPreferences(file);
                return store;
            }
        }

        /// <summary>The process ends: what it held in memory goes; each store holds what its file holds (the stand-in's one process keeps the objects).</summary>
        internal static void Forget() { lock (stores) foreach (var store in stores.Values) lock (store.values) store.Read(); }

        void Save()
        {
            lock (values)
            {
                var map = new System.Xml.Linq.XElement("map");
                foreach (var kv in values)
                {
                    var type = kv.Value is string ? "string" : kv.Value is bool ? "boolean" : kv.Value is int ? "int" : kv.Value is long ? "long" : "float";
                    var entry = new System.Xml.Linq.XElement(type, new System.Xml.Linq.XAttribute("name", kv.Key));
                    if (kv.Value is string text) entry.Value = text;
                    else entry.SetAttributeValue("value", kv.Value is bool b ? (b ? "true" : "false") : Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture));
                    map.Add(entry);
                }
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
                map.Save(file);
            }
        }

        T Read<T>(string key, T defValue) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
        ISharedPreferencesEditor Write(string key, object value) { lock (values) values[key] = value; return this; }

        public string GetString(string key, string defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        /// <summary>
        /// The editor is the store itself, so each Put, Remove or Clear is visible to readers at
        /// once, before Commit or Apply. In Android, an editor's changes stay hidden until they are
        /// committed.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;
        public ISharedPreferencesEditor PutString(string key, string value) => Write(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Write(key, value);
        public ISharedPreferencesEditor PutLong(string key, long value) => Write(key, value);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Write(key, value);
        public ISharedPreferencesEditor PutFloat(string key, float value) => Write(key, value);
        public ISharedPreferencesEditor Remove(string key) { lock (values) values.Remove(key); return this; }
        /// <summary>
        /// Clearing takes effect at its place in the call order, so it also drops values put
        /// earlier in the same edit. Android applies clear first, whatever order the calls were
        /// made in.
        /// </summary>
        public ISharedPreferencesEditor Clear() { lock (values) values.Clear(); return this; }
        /// <summary>
        /// Commit always reports success, and Apply writes the file synchronously on the calling
        /// thread, while Android's Apply writes to disk in the background.
        /// </summary>
        public bool Commit() { Save(); return true; }
        public void Apply() => Save();
    }

    /// <summary>Makes the system services a Context hands out; the Wi-Fi is the device's one radio, the same for every context.</summary>
    internal static class SystemServices
    {
        static readonly Android.Net.Wifi.WifiManager wifi = new Android.Net.Wifi.WifiManager();

        internal static object Create(string name, Context context)
        {
            switch (name)
            {
                case Context.LayoutInflaterService: return new LayoutInflater(context);
                case Context.NotificationService: return NotificationManager.Shared;
                case Context.WifiService: return wifi;
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case Context.PrintService: return new Android.Print.PrintManager();
                // Clipboard and location services fall through to null here, although Android
                // returns managers for both.
                default: return null;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, Locked = 14 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, KeyboardHidden = 0x20, Keyboard = 0x10, Locale = 0x4 }

    public sealed class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; } = "1.0";
        public int VersionCode { get; set; } = 1;
        public string PackageName { get; set; }
    }

    public enum PackageInfoFlags { Activities = 1, MetaData = 128 }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Any package name, known or not, gets version "1.0" and code 1. Android throws
        /// NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo { PackageName = packageName };
        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo { PackageName = packageName };
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = path; }
        public string AbsolutePath { get; }
        /// <summary>
        /// The path is returned exactly as it was given. Android's getAbsolutePath resolves a
        /// relative path against the current directory.
        /// </summary>
        public string Path => AbsolutePath;
    }
}
