using System;
using Android.Content;
using Torrito.Application.Base;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Application.Droid.Base.Services
{
    /// <summary>The user's session (login token, locale, cloud stage, push token), kept in the app's shared preferences.</summary>
    public class SessionStore : ISessionStore
    {
        private const string PreferencesName = "torrito_session";
        private readonly ISharedPreferences _preferences;

        public SessionStore(Context context)
        {
            _preferences = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
        }

        public void SaveSession(string email, string appToken, string appTokenValidity, string languageCode)
        {
            // Email and locale are saved in one edit and the token in a second; each is applied
            // separately.
            _preferences.Edit().PutString(nameof(Email), email).PutString(nameof(Locale), languageCode).Apply();
            RefreshAppToken(appToken, appTokenValidity);
        }

        /// <summary>Keeps the new token and its validity; the refresh time is in milliseconds since 1970 (UTC).</summary>
        public void RefreshAppToken(string appToken, string appTokenValidity)
        {
            _preferences.Edit().PutString(nameof(AppToken), appToken).PutString(nameof(AppTokenValidity), appTokenValidity)
                .PutLong(nameof(LastAppTokenRefresh), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()).Apply();
        }

        /// <summary>Forgets the login, then the modules drop what they hold for the user (every sign-out ends here); the locale, cloud stage and push token stay.</summary>
        public void DeleteSession()
        {
            // Only the login keys are removed; ForeignOrderContactData and PushTokenIsSynchronized
            // also stay.
            _preferences.Edit().Remove(nameof(Email)).Remove(nameof(AppToken)).Remove(nameof(AppTokenValidity)).Remove(nameof(LastAppTokenRefresh)).Apply();
            // Runs after the preferences edit, so the login is already gone when the modules clear
            // their data.
            ModuleRegistry.Instance.ClearUserRelatedData();
        }

        /// <summary>
        /// A non-empty token is enough to count as a session; the token's validity is not checked
        /// here.
        /// </summary>
        public bool SessionExists => !string.IsNullOrEmpty(AppToken);

        public string Email => _preferences.GetString(nameof(Email), null);

        public string AppToken => _preferences.GetString(nameof(AppToken), null);

        public string AppTokenValidity => _preferences.GetString(nameof(AppTokenValidity), null);

        /// <summary>
        /// 0 when the token has never been refreshed.
        /// </summary>
        public long LastAppTokenRefresh => _preferences.GetLong(nameof(LastAppTokenRefresh), 0);

        public string Locale
        {
            get => _preferences.GetString(nameof(Locale), null);
            set => _preferences.Edit().PutString(nameof(Locale), value).Apply();
        }

        public string UserCloudStage
        {
            get => _preferences.GetString(nameof(UserCloudStage), null);
            set => _preferences.Edit().PutString(nameof(UserCloudStage), value).Apply();
        }

        public string ForeignOrderContactData
        {
            get => _preferences.GetString(nameof(ForeignOrderContactData), null);
            set => _preferences.Edit().PutString(nameof(ForeignOrderContactData), value).Apply();
        }

        public string PushToken
        {
            get => _preferences.GetString(nameof(PushToken), null);
            set => _preferences.Edit().PutString(nameof(PushToken), value).Apply();
        }

        public bool PushTokenIsSynchronized
        {
            get => _preferences.GetBoolean(nameof(PushTokenIsSynchronized), false);
            set => _preferences.Edit().PutBoolean(nameof(PushTokenIsSynchronized), value).Apply();
        }
    }
}
