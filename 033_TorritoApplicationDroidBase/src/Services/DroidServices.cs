/*
 * Android implementations of three services. Browser opening starts a view intent from the current
 * context. Settings live in a private shared-preferences file under fixed keys. Platform facts
 * come from the current .NET cultures and the context's display metrics.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Core.Model;

namespace Torrito.Application.Droid.Base.Services
{
    /// <summary>Opens a web address in the device's browser.</summary>
    public class BrowserService : IBrowserService
    {
        public void OpenBrowser(string url)
        {
            // Null, empty and blank addresses are ignored.
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));
        }

        /// <summary>Starts an intent from the current activity, else as a new task of the app.</summary>
        internal static void Start(Intent intent)
        {
            // When the current context is null or not an activity, the intent is marked as a new
            // task. With no context, nothing starts.
            var context = CurrentActivityHelper.CurrentContext;
            if (!(context is Android.App.Activity))
            {
                intent.AddFlags(ActivityFlags.NewTask);
            }

            context?.StartActivity(intent);
        }
    }

    /// <summary>The user's app settings, kept in the app's shared preferences.</summary>
    public class SettingsService : ISettingsService
    {
        private const string PreferencesName = "torrito_settings";
        private readonly ISharedPreferences _preferences;

        public SettingsService(Context context)
        {
            // Each key is the property's name in a private preferences file.
            _preferences = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
        }

        public bool ShowDemoMode
        {
            // Returns false while nothing is stored.
            get => _preferences.GetBoolean(nameof(ShowDemoMode), false);
            // Apply writes in the background, and later reads see the new value at once.
            set => _preferences.Edit().PutBoolean(nameof(ShowDemoMode), value).Apply();
        }

        public bool CookmodeEnabled
        {
            get => _preferences.GetBoolean(nameof(CookmodeEnabled), false);
            set => _preferences.Edit().PutBoolean(nameof(CookmodeEnabled), value).Apply();
        }

        /// <summary>Null until the user has chosen.</summary>
        public bool? ShowroomModeEnabled
        {
            // Checking Contains separates "never chosen" (null) from an explicit false.
            get => _preferences.Contains(nameof(ShowroomModeEnabled)) ? _preferences.GetBoolean(nameof(ShowroomModeEnabled), false) : (bool?)null;
            set
            {
                var editor = _preferences.Edit();
                if (value.HasValue)
                {
                    editor.PutBoolean(nameof(ShowroomModeEnabled), value.Value);
                }
                else
                {
                    // Setting null removes the key, so the getter returns null again.
                    editor.Remove(nameof(ShowroomModeEnabled));
                }

                editor.Apply();
            }
        }
    }

    /// <summary>The device's languages, country, screen and app facts.</summary>
    public class PlatformHelper : IPlatformHelper
    {
        private readonly Context _context;

        public PlatformHelper(Context context)
        {
            _context = context;
        }

        public PlatformEnum Platform => PlatformEnum.Android;

        /// <summary>The first system language the app supports, else the first supported one.</summary>
        public string GetLocales(List<string> supportedLanguages)
        {
            // With no supported list, the system's two-letter language is returned.
            if (supportedLanguages == null || supportedLanguages.Count == 0)
            {
                return GetSystemLanguage();
            }

            // Example: UI culture de-DE with supported [en, de] gives "de". With fr-FR it falls
            // back to "en", the first supported language.
            return GetSystemLanguages().FirstOrDefault(language => supportedLanguages.Contains(language)) ?? supportedLanguages[0];
        }

        public string GetResolution()
        {
            var metrics = (_context?.Resources ?? new Android.Content.Res.Resources()).DisplayMetrics;
            // Produces text such as "[ { Height: 1920, Width: 1080 } ]".
            return $"[ {{ Height: {metrics.HeightPixels}, Width: {metrics.WidthPixels} }} ]";
        }

        public string GetSystemLanguage() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        public List<string> GetSystemLanguages(bool split = true)
        {
            var name = CultureInfo.CurrentUICulture.Name;
            // The list holds a single entry: "de" when split, else the full name "de-DE".
            return new List<string> { split ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : name };
        }

        public string GetSystemCountry()
        {
            var name = CultureInfo.CurrentCulture.Name;
            // "de-AT" gives "AT". A culture name with no hyphen gives an empty string.
            return name.Contains("-") ? name.Substring(name.IndexOf('-') + 1) : string.Empty;
        }

        public string GetAssetsPath() => "file:///android_asset/";

        /// <summary>
        /// Returns null for every key.
        /// </summary>
        public string GetApplicationInfo(string key)
        {
            return null;
        }
    }
}
