/*
 * Declares the session contract: saving or deleting a session, swapping in a new app token and its
 * validity, and reading session details alongside settable locale, cloud stage, contact data and
 * push-token state.
 */
using System;

namespace Torrito.Core.PlatformDependent.Interfaces
{
    public interface ISessionStore
    {
        void SaveSession(String email, String appToken, String appTokenValidity, String languageCode);

        void RefreshAppToken(String appToken, String appTokenValidity);

        void DeleteSession();

        bool SessionExists { get; }

        String Email { get; }

        String AppToken { get; }

        String AppTokenValidity { get; }

        /// <summary>
        /// Typed as a long, unlike the string validity values passed in; this contract does not fix
        /// its unit.
        /// </summary>
        long LastAppTokenRefresh { get; }

        String Locale { get; set; }

        String UserCloudStage { get; set; }

        String ForeignOrderContactData { get; set; }

        String PushToken { get; set; }

        bool PushTokenIsSynchronized { get; set; }

    }
}
