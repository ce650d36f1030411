// Stand-in for Firebase (Firebase, Firebase.Iid, Firebase.Messaging, Firebase.Analytics) on the Android
// host stand-in. There is no Google service here: the app is registered in memory, the instance token is
// a local id, messages arrive only when the host hands one to a messaging service, and analytics keeps
// the events logged to it.
using System;
using System.Collections.Generic;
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
