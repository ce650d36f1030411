using System;
using System.Globalization;
using Android.Content;
using Torrito.Application.Base.Services;

namespace Torrito.Startup.Droid.Services
{
    /// <summary>
    /// Whether the user still has to accept the terms of use and the data protection notice, from
    /// the date of the acceptance kept in the app's shared preferences.
    /// </summary>
    public class StartupService : IStartupService
    {
        private const string PreferencesName = "torrito_startup";
        private readonly ISharedPreferences _preferences;

        public StartupService(Context context)
        {
            _preferences = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
        }

        /// <summary>When the user accepted the terms of use and the data protection notice (UTC), or null.</summary>
        public DateTime? TermsOfUseAndDataProtectionAcceptedDate
        {
            get
            {
                var value = _preferences.GetString(nameof(TermsOfUseAndDataProtectionAcceptedDate), null);
                return value == null ? (DateTime?)null : DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
        }

        /// <summary>
        /// True while no acceptance date is kept: the app holds no date of the pages themselves,
        /// so one acceptance stands until it is removed.
        /// </summary>
        public bool NeedsToAcceptTermsOfUseAndDataProtectionByDate()
        {
            return TermsOfUseAndDataProtectionAcceptedDate == null;
        }

        /// <summary>Keeps today as the date the user accepted.</summary>
        public void AcceptTermsOfUseAndDataProtection()
        {
            _preferences.Edit().PutString(nameof(TermsOfUseAndDataProtectionAcceptedDate), DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture)).Apply();
        }
    }
}
