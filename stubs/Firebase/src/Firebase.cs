// Stand-in for Firebase (Firebase, Firebase.Iid, Firebase.Messaging, Firebase.Analytics) on the Android
// host stand-in. There is no Google service here: the app is registered in memory, the instance token is
// a local id, a message that a server in this process sends to that token (CloudMessaging.Send) is handed
// to the messaging service the app declares, and analytics keeps the events logged to it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Firebase
{
    public sealed class FirebaseApp : Java.Lang.Object
    {
        FirebaseApp(Context context) { ApplicationContext = context; }

        public Context ApplicationContext { get; }
        public static FirebaseApp Instance { get; private set; }

        public static FirebaseApp InitializeApp(Context context)
        {
            if (Instance == null) Instance = new FirebaseApp(context);
            return Instance;
        }
    }
}

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        static readonly FirebaseInstanceId instance = new FirebaseInstanceId();

        public static FirebaseInstanceId Instance => instance;

        /// <summary>A token made once per process (null until FirebaseApp is initialized).</summary>
        public string Token => FirebaseApp.Instance == null ? null : token ?? (token = Guid.NewGuid().ToString("N"));
        string token;

        public string Id => Token;
    }

    public class FirebaseInstanceIdService : Android.App.Service
    {
        public FirebaseInstanceIdService() { }
        protected FirebaseInstanceIdService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnTokenRefresh() { }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;

        public RemoteMessage(string from, string messageId, string to, IDictionary<string, string> data, Notification notification)
        {
            From = from;
            MessageId = messageId;
            To = to;
            Data = data ?? new Dictionary<string, string>();
            this.notification = notification;
        }

        public string From { get; }
        public string MessageId { get; }
        public string To { get; }
        public IDictionary<string, string> Data { get; }

        public Notification GetNotification() => notification;

        public class Notification : Java.Lang.Object
        {
            public Notification(string title, string body, string bodyLocalizationKey)
            {
                Title = title;
                Body = body;
                BodyLocalizationKey = bodyLocalizationKey;
            }

            public string Title { get; }
            public string Body { get; }
            public string BodyLocalizationKey { get; }
        }
    }

    public class FirebaseMessagingService : Android.App.Service
    {
        public FirebaseMessagingService() { }
        protected FirebaseMessagingService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
        public virtual void OnDeletedMessages() { }
    }

    /// <summary>
    /// Firebase Cloud Messaging as a server reaches it. A message sent to the token that this phone's app
    /// holds (FirebaseInstanceId) is handed, on a worker thread as Firebase does, to the messaging service
    /// that the app declares (a [Service] with the com.google.firebase.MESSAGING_EVENT intent filter): the
    /// service is made, created, given the message (OnMessageReceived) and destroyed. A message for another
    /// token, or sent where no app has started Firebase (a server run apart from the phone), reaches none.
    /// </summary>
    public static class CloudMessaging
    {
        const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        /// <summary>Sends the message; true when an app's messaging service takes it.</summary>
        public static bool Send(string to, IDictionary<string, string> data, RemoteMessage.Notification notification)
        {
            if (FirebaseApp.Instance == null || to == null || to != Iid.FirebaseInstanceId.Instance.Token) return false;
            var declared = DeclaredService();
            if (declared == null) return false;
            var message = new RemoteMessage("stand-in", Guid.NewGuid().ToString("N"), to, data, notification);
            Task.Run(() =>
            {
                var service = (FirebaseMessagingService)Activator.CreateInstance(declared);
                service.OnCreate();
                try { service.OnMessageReceived(message); }
                finally { service.OnDestroy(); }
            });
            return true;
        }

        static Type DeclaredService()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var service = types.FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract
                    && t.GetCustomAttribute<Android.App.ServiceAttribute>() != null
                    && t.GetCustomAttributes<Android.App.IntentFilterAttribute>().Any(f => f.Actions.Contains(MessagingEvent)));
                if (service != null) return service;
            }
            return null;
        }
    }
}

namespace Firebase.Analytics
{
    /// <summary>Keeps the events logged to it, in order, with their parameters; nothing is sent.</summary>
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
        readonly List<KeyValuePair<string, Android.OS.Bundle>> events = new List<KeyValuePair<string, Android.OS.Bundle>>();

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public IList<KeyValuePair<string, Android.OS.Bundle>> LoggedEvents { get { lock (events) return events.ToArray(); } }

        public void LogEvent(string name, Android.OS.Bundle parameters)
        {
            lock (events) events.Add(new KeyValuePair<string, Android.OS.Bundle>(name, parameters));
        }

        public static class Event
        {
            public const string ScreenView = "screen_view";
        }

        public static class Param
        {
            public const string ScreenName = "screen_name";
        }
    }
}
