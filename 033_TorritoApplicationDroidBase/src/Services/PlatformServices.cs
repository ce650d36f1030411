/*
 * Android-side providers that the services read through the global app context. Toasts are posted
 * through the main-thread dispatcher. String lists are stored as JSON in private shared
 * preferences. Log entries map by severity onto Android's log. Telemetry goes to Firebase
 * Analytics: every property becomes a lowercase string parameter, and the event name is cleaned to
 * letters, digits and underscores and cut to 40 characters. The Firebase provider's Initalize must
 * run before Send.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.OS;
using Android.Widget;
using Firebase.Analytics;
using Newtonsoft.Json;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Core.Model;
using Torrito.Logging;
using Torrito.Telemetry;
using Torrito.Telemetry.Model;

namespace Torrito.Application.Droid.Base.Services
{
    /// <summary>Shows short messages as Android toasts, on the main thread.</summary>
    public class ToastService : IToastService
    {
        private readonly Context _context;
        private readonly IMainThreadDispatcher _mainThreadDispatcher;

        public ToastService(Context context, IMainThreadDispatcher mainThreadDispatcher)
        {
            _context = context;
            _mainThreadDispatcher = mainThreadDispatcher;
        }

        public void Toast(string message)
        {
            // The toast uses the current activity when there is one, else the context given at
            // construction.
            _mainThreadDispatcher.Invoke(() => Android.Widget.Toast.MakeText(CurrentActivityHelper.CurrentContext ?? _context, message, ToastLength.Short).Show());
        }

        public void ShowDemoModeToast()
        {
            Toast("APP__DEMOMODE_FUNCTION_NOT_AVAILABLE__INFO".Localize());
        }
    }

    /// <summary>The services the platform provides to the portable parts.</summary>
    public class PlatformServiceLocator : IPlatformServiceLocator
    {
        /// <summary>
        /// Only holds the three services it is given.
        /// </summary>
        public PlatformServiceLocator(ITelemetryService telemetryService, ISerializationService serializationService, IPlatformHelper platformHelper)
        {
            TelemetryService = telemetryService;
            SerializationService = serializationService;
            PlatformHelper = platformHelper;
        }

        public ITelemetryService TelemetryService { get; }

        public ISerializationService SerializationService { get; }

        public IPlatformHelper PlatformHelper { get; }
    }

    /// <summary>Keeps lists of strings as JSON in the app's shared preferences.</summary>
    public class SerializationService : ISerializationService
    {
        private const string PreferencesName = "torrito_serialization";
        private readonly ISharedPreferences _preferences;

        public SerializationService(Context context)
        {
            _preferences = context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
        }

        public IList<string> ReadList(string key)
        {
            var json = _preferences.GetString(key, null);
            // A missing key returns null, not an empty list.
            return json == null ? null : JsonConvert.DeserializeObject<List<string>>(json);
        }

        public void WriteList(string key, IList<string> list)
        {
            // The list is serialized with Json.NET, and a null list is stored as the JSON "null".
            _preferences.Edit().PutString(key, JsonConvert.SerializeObject(list)).Apply();
        }
    }

    /// <summary>Writes log entries to Android's log, the domain as the tag.</summary>
    public class AndroidLogProvider : ILogProvider
    {
        public void Log(Severity severity, string logDomain, string message)
        {
            // Any severity not listed here, error included, goes to the error log.
            switch (severity)
            {
                case Severity.VERBOSE:
                    Android.Util.Log.Verbose(logDomain, message);
                    break;
                case Severity.DEBUG:
                    Android.Util.Log.Debug(logDomain, message);
                    break;
                case Severity.INFO:
                    Android.Util.Log.Info(logDomain, message);
                    break;
                case Severity.WARNING:
                    Android.Util.Log.Warn(logDomain, message);
                    break;
                default:
                    Android.Util.Log.Error(logDomain, message);
                    break;
            }
        }
    }

    /// <summary>
    /// Sends telemetry to Firebase Analytics: a screen view as its screen_view event, any other
    /// event under its name (else its action or category); the properties go along as parameters.
    /// Firebase takes names of letters, digits and underscores, up to 40 characters.
    /// </summary>
    public class FirebaseTelemetryProvider : BaseTelemetryProvider
    {
        private readonly Context _context;
        /// <summary>
        /// Set by Initalize; Send uses it directly.
        /// </summary>
        private FirebaseAnalytics _analytics;

        public FirebaseTelemetryProvider(Context context)
        {
            _context = context;
        }

        public override bool Initalize()
        {
            _analytics = FirebaseAnalytics.GetInstance(_context);
            return _analytics != null;
        }

        public override void Send(TelemetryKind kind, Dictionary<TelemetryProperty, string> properties, object payload = null)
        {
            // Null properties are treated as an empty set.
            properties = properties ?? new Dictionary<TelemetryProperty, string>();
            var parameters = new Bundle();
            foreach (var property in properties)
            {
                // Each key becomes its lowercased enum name, so Screen becomes "screen".
                parameters.PutString(property.Key.ToString().ToLowerInvariant(), property.Value);
            }

            if (kind == TelemetryKind.ScreenView)
            {
                // When Screen is missing, the screen name parameter is put as null.
                properties.TryGetValue(TelemetryProperty.Screen, out var screen);
                parameters.PutString(FirebaseAnalytics.Param.ScreenName, screen);
                _analytics.LogEvent(FirebaseAnalytics.Event.ScreenView, parameters);
                return;
            }

            // The first non-empty of Name, Action and Category wins. Example: Name empty and
            // Action "Tap Button" gives "Tap Button", and "event" when all three are empty.
            var name = new[] { TelemetryProperty.Name, TelemetryProperty.Action, TelemetryProperty.Category }
                .Select(key => properties.TryGetValue(key, out var value) ? value : null)
                .FirstOrDefault(value => !string.IsNullOrEmpty(value)) ?? "event";
            // Replaces each disallowed character with an underscore, so "Tap Button" becomes
            // "Tap_Button".
            name = Regex.Replace(name, "[^A-Za-z0-9_]", "_");
            // Names longer than 40 characters keep only their first 40.
            _analytics.LogEvent(name.Length > 40 ? name.Substring(0, 40) : name, parameters);
        }
    }
}
