// Stand-in for the Xamarin.Android host (Mono.Android): Android.OS. No device, no rendering.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes { Base = 1, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    public static class Build
    {
        public static string Manufacturer { get; set; } = "stand-in";
        public static string Model { get; set; } = "stand-in";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
            public static string Release { get; set; } = "9";
        }
    }

    public interface IParcelable : IJavaObject
    {
    }

    /// <summary>A key/value bag that keeps what is put into it.</summary>
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) foreach (var kv in other.values) values[kv.Key] = kv.Value; }

        public ICollection<string> KeySet() => values.Keys;
        public bool ContainsKey(string key) => key != null && values.ContainsKey(key);
        public void Remove(string key) => values.Remove(key);
        public void PutAll(Bundle other) { if (other != null) foreach (var kv in other.values) values[kv.Key] = kv.Value; }

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutFloat(string key, float value) => values[key] = value;
        public void PutDouble(string key, double value) => values[key] = value;
        public void PutSerializable(string key, Java.IO.ISerializable value) => values[key] = value;
        public void PutParcelable(string key, IParcelable value) => values[key] = value;

        T Get<T>(string key, T fallback) => key != null && values.TryGetValue(key, out var v) && v is T t ? t : fallback;

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public float GetFloat(string key) => Get(key, 0f);
        public float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public Java.IO.ISerializable GetSerializable(string key) => Get<Java.IO.ISerializable>(key, null);
        public IParcelable GetParcelable(string key) => Get<IParcelable>(key, null);
        public object Get(string key) => Get<object>(key, null);
    }

    /// <summary>
    /// The stand-in has no UI thread loop: a thread does UI work while it holds the main thread (one
    /// reentrant lock), so that work runs on one thread at a time, as on Android's main thread.
    /// </summary>
    public sealed class Looper
    {
        static readonly Looper main = new Looper();
        static readonly object mainThread = new object();
        static readonly MainContext context = new MainContext();

        public static Looper MainLooper => main;

        /// <summary>The main looper while the thread does UI work; none for another thread (as for an Android thread without a looper).</summary>
        public static Looper MyLooper() => Monitor.IsEntered(mainThread) ? main : null;

        /// <summary>
        /// Runs UI work as the main thread: waits while another thread does UI work; awaits started in it go
        /// on as UI work (the context that Android's main thread has).
        /// </summary>
        internal static void RunOnMain(Action action)
        {
            lock (mainThread)
            {
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(context);
                depth++;
                try { action(); }
                finally { depth--; SynchronizationContext.SetSynchronizationContext(previous); }
                while (depth == 0 && afterWork.Count > 0)
                {
                    var next = afterWork.Dequeue();
                    RunOnMain(next);
                }
            }
        }

        static int depth;
        static readonly Queue<Action> afterWork = new Queue<Action>();

        /// <summary>Runs the action as UI work once the current UI work ends (as a message posted to the main looper runs next).</summary>
        internal static void AfterWork(Action action)
        {
            lock (mainThread)
            {
                if (depth == 0) RunOnMain(action);
                else afterWork.Enqueue(action);
            }
        }

        static readonly Queue<Action> posted = new Queue<Action>();
        static bool draining;

        /// <summary>Runs the action as UI work later, after the actions posted before it (the main looper's message queue).</summary>
        internal static void Post(Action action)
        {
            lock (posted)
            {
                posted.Enqueue(action);
                if (draining) return;
                draining = true;
            }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                while (true)
                {
                    Action next;
                    lock (posted)
                    {
                        if (posted.Count == 0) { draining = false; return; }
                        next = posted.Dequeue();
                    }
                    RunOnMain(next);
                }
            });
        }

        internal static T RunOnMain<T>(Func<T> function)
        {
            var result = default(T);
            RunOnMain(() => { result = function(); });
            return result;
        }

        sealed class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Looper.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => RunOnMain(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    /// <summary>Runs posted actions as UI work, later, in the order they were posted (Looper.Post).</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }

        public bool Post(Action action) { Looper.Post(action); return true; }

        public bool PostDelayed(Action action, long delayMillis)
        {
            System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => Post(action));
            return true;
        }

        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }

}
