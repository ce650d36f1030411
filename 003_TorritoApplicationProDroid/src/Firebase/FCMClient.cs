using System;

using Android.App;
using Android.Content;
using Firebase.Iid;
using Torrito.Application.Base;
using Torrito.Logging;

namespace Torrito.Application.Pro.Droid.Firebase
{
    /// <summary>
    /// Class wrapping FCM Stuff
    /// </summary>
    public class FCMClient
    {
        public FCMClient()
        {
        }

        /// <summary>
        /// This service looks for new Pushtoken
        /// </summary>
        [Service]
        [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
        public class FCMTokenService : FirebaseInstanceIdService
        {
            private const string TAG = "FCMTokenService";

            /// <summary>
            /// Here is the new PushToken provided
            /// </summary>
            public override void OnTokenRefresh()
            {
                // Get the refershed Token from the FCM Iid Service
                string newToken = FirebaseInstanceId.Instance.Token;

                // Let the session tell everyone, we have a new token
                GlobalAppContext.Instance.SessionStore.PushToken = newToken;
                // The token is marked unsynchronized before any send is tried. Nothing in this
                // class sets it back to true.
                GlobalAppContext.Instance.SessionStore.PushTokenIsSynchronized = false;

                LogService.Instance.Debug(TAG, "Refreshed token");

                // Try to save the new one on the server. If not, this happens
                // anyway after login
                SendRegistrationToServer(newToken);
            }

            /// <summary>
            /// Sends the registration to server.
            /// </summary>
            /// <param name="token">Token.</param>
            async void SendRegistrationToServer(string token)
            {
                // Only try to save the PushToken if we have a logged in session
                if (GlobalAppContext.Instance.SessionStore.SessionExists)
                {
                    try
                    {
                        // Without a session nothing is sent here, and ProApplication.LoggedIn
                        // sends the current token after login.
                        GlobalAppContext.Instance.PushNotificationConfigurationService.AddUpdatePushToken(token);
                    }
                    catch (Exception ex)
                    {
                        LogService.Instance.Debug(TAG, "Could not send new pushtoken to Server, Caught exception: " + ex.ToString());
                    }
                }
            }
        }
    }
}
