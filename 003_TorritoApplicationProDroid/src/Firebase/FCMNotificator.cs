using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using Torrito.Logging;
using System;
using Android.Content.Res;
using Firebase.Iid;
using System.Collections.Generic;

namespace Torrito.Application.Pro.Droid.Firebase
{
    /// <summary>
    /// FCM message receiver class
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FCMNotificator : FirebaseMessagingService
    {
        private const string TAG = "FCMNotificator";
        private const int NotificationId = 4712601; //int "TORRITO" is only to identify which messages need to be updated (a new one covers the older)
        private const string ApplianceIdKey = "applianceId";
        private const string ResourceNameKey = "textResourceName";

        /// <summary>
        /// Called when message is received.
        /// </summary>
        /// <param name="message">Represents a Firebase Cloud Messaging message received on the Android platform. Instances of
        /// this class are populated by the system and delivered to your service in the onMessageReceived(RemoteMessage)
        /// callback method.
        ///
        /// The RemoteMessage.Notification object provides convenience accessors for commonly set message fields, such as the message title
        ///</param>
        public override void OnMessageReceived(RemoteMessage message)
        {
            LogService.Instance.Debug(TAG, "------------------------------Recieved Push notification-------------------------------");

            LogService.Instance.Debug(TAG, "From: " + message.From);
            LogService.Instance.Debug(TAG, "Notification Message Id: " + message.MessageId);
            LogService.Instance.Debug(TAG, "Notification to: " + message.To);
            LogService.Instance.Debug(TAG, "Notification data: ");
            // Every data pair of the push is logged at debug level.
            foreach (KeyValuePair<string, string> data in message.Data)
            {
                LogService.Instance.Debug(TAG, "Got data KEY:" + data.Key + " VALUE:" + data.Value);
            }

            // These stay empty when a key is missing. They are only logged and do not change the
            // notification shown.
            string applianceId = string.Empty;
            string resourceName = string.Empty;
            // The Data indexer throws when a key is missing. The catch lets a push without these
            // keys still show a notification, and applianceId keeps its value if only the resource
            // name is missing.
            try
            {
                applianceId = message.Data[ApplianceIdKey];
                resourceName = message.Data[ResourceNameKey];
                LogService.Instance.Debug(TAG, "For appliance/resource " + applianceId + "/" + resourceName);
            }
            catch (Exception)
            {
                LogService.Instance.Warning(TAG, "Push is missing data for applainceId or resource name!");
            }

            // The body text comes from the notification's localization key, not from the data
            // fields.
            LogService.Instance.Debug(TAG, "Notification body localization key: " + message.GetNotification().BodyLocalizationKey);

            // The title is a string resource name that Localize resolves; if no such resource
            // exists, the name itself is shown.
            this.SendNotification(message.GetNotification().BodyLocalizationKey, "APP__MIELEATMOBILE");
        }

        /// <summary>
        /// This function will send the recieved message to the notification manager
        /// of the system.
        /// </summary>
        private void SendNotification(string localizationString, string title)
        {
            try
            {
                // ClearTop closes the activities above AppliancesMainActivity if it is already in
                // the task.
                var intent = new Intent(this, typeof(Appliances.Droid.AppliancesMainActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                // OneShot lets the pending intent fire only once.
                var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);

                // The vibration pattern {0, 1000} means no delay, then 1000 ms of vibration. From
                // API 26 the channel's settings decide sound and vibration instead of these
                // builder values.
                var notificationBuilder = this.CreateNotificationBuilder()
                                              .SetSmallIcon(Resource.Drawable.Push)
                                              .SetColor(0xe60000)
                                              .SetContentTitle(Localize(title, this))
                                              .SetContentText(Localize(localizationString, this))
                                              .SetVibrate(new long[] { 0, 1000 })
                                              .SetContentIntent(pendingIntent)
                                              .SetDefaults(NotificationDefaults.Sound)
                                              .SetAutoCancel(true);

                // The fixed NotificationId replaces any earlier notification, so at most one of
                // these is visible at a time.
                NotificationManager.FromContext(this).Notify(NotificationId, notificationBuilder.Build());
            }
            catch (Exception ex)
            {
                // Failures are only logged at debug level, and the push is then dropped without
                // being shown.
                LogService.Instance.Debug(
                    TAG,
                    "Exception occurred when notifying using NotificationManager: " + ex);
            }
        }

        /// <summary>
        /// Creates builder for notification. For Android 26 and higher creates builder with Notification_Channel_Id
        /// </summary>
        /// <returns>The notification builder.</returns>
        private Notification.Builder CreateNotificationBuilder()
        {
            // The channel id must match the one created in
            // ProApplication.CreateNotificationChannel.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                return new Notification.Builder(this, "Notification_Channel_Id");
            }
            else
            {
                return new Notification.Builder(this);
            }
        }

        // Resolves a string resource by its name. The context supplies only the package name,
        // while the resources come from this service.
        public string Localize(string identifier, Context context)
        {
            string targetStr = string.Empty;

            try
            {
                // GetIdentifier returns 0 for an unknown name and GetText(0) throws, so an unknown
                // name falls back to the identifier itself.
                targetStr = this.Resources.GetText(this.Resources.GetIdentifier(identifier, "string", context.PackageName));
            }
            catch (Exception)
            {
                targetStr = identifier;
            }

            return targetStr;
        }
    }
}
