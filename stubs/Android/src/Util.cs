// Stand-in for the Xamarin.Android host (Mono.Android): Android.Util, Android.Text, Android.Net,
// Android.Animation, Android.Webkit, Android.Provider and the framework Resource ids. Nothing renders.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string name);
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Fixed values for a 720 by 1280 screen at twice the base density, where Android reads
        /// them from the device.
        /// </summary>
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public int DensityDpi { get; set; } = 320;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
        public float Xdpi { get; set; } = 320f;
        public float Ydpi { get; set; } = 320f;
    }

    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
        public int ResourceId { get; set; }
        public int Type { get; set; }

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                default: return value;
            }
        }

        /// <summary>
        /// Treats data as a plain dip count times Density, where Android first unpacks a complex
        /// value holding a unit and a mantissa.
        /// </summary>
        public static int ComplexToDimensionPixelSize(int data, DisplayMetrics metrics) => (int)Math.Round(data * metrics.Density);
    }

    /// <summary>Log lines go to the console.</summary>
    public static class Log
    {
        /// <summary>
        /// Writes to the console instead of logcat and returns 0, where Android's Log methods
        /// return the number of bytes written.
        /// </summary>
        static int Write(string level, string tag, string msg) { Console.WriteLine($"{level}/{tag}: {msg}"); return 0; }
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
        public static int Verbose(string tag, string msg) => Write("V", tag, msg);
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144, NumberFlagDecimal = 8192, NumberFlagSigned = 4096, TextFlagCapSentences = 16384, TextFlagNoSuggestions = 524288, TextFlagMultiLine = 131072 }

    public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after) { TextSequence = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text => TextSequence;
        internal Java.Lang.ICharSequence TextSequence { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
        public static bool IsEmpty(Java.Lang.ICharSequence str) => str == null || str.Length() == 0;

        public enum TruncateAt { Start = 0, Middle = 1, End = 2, Marquee = 3 }
    }

    /// <summary>Text with spans; keeps the text and the spans that were set.</summary>
    public class SpannableStringBuilder : Java.Lang.Object, IEditable, ISpanned
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();
        public List<Java.Lang.Object> Spans { get; } = new List<Java.Lang.Object>();

        public SpannableStringBuilder() { }
        public SpannableStringBuilder(string text) { this.text.Append(text); }

        public SpannableStringBuilder Append(string value) { text.Append(value); return this; }
        public SpannableStringBuilder Append(Java.Lang.ICharSequence value) { text.Append(value?.ToString()); return this; }
        /// <summary>
        /// Spans are only collected in Spans: the start, end and flags given here and in SetSpan
        /// are dropped, where Android records each span's range.
        /// </summary>
        public SpannableStringBuilder Append(string value, Java.Lang.Object what, SpanTypes flags) { text.Append(value); Spans.Add(what); return this; }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add(what);
        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public override string ToString() => text.ToString();
        public IEnumerator<char> GetEnumerator() => text.ToString().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject
    {
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }

}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
    }

    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(View widget);
        public virtual void UpdateDrawState(Android.Text.TextPaint ds) { }
    }

}

namespace Android.Text
{
    public class TextPaint : Android.Graphics.Paint
    {
        public bool UnderlineText { get; set; }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string value;
        Uri(string value) { this.value = value; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromParts(string scheme, string ssp, string fragment) => new Uri(scheme + ":" + ssp + (fragment == null ? string.Empty : "#" + fragment));
        public string Scheme => value.Contains(":") ? value.Substring(0, value.IndexOf(':')) : null;
        public override string ToString() => value;
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1, Ethernet = 9 }

    public class NetworkInfo : Java.Lang.Object
    {
        public NetworkInfo(ConnectivityType type, bool connected) { Type = type; IsConnected = connected; }
        public ConnectivityType Type { get; }
        public bool IsConnected { get; }
        public bool IsConnectedOrConnecting => IsConnected;
    }

    /// <summary>Reports the stand-in Wi-Fi radio's connection as the active network.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                var wifi = Android.App.Application.Context?.GetSystemService(Context.WifiService) as Android.Net.Wifi.WifiManager;
                return wifi != null && wifi.IsWifiEnabled && wifi.ConnectionInfo.NetworkId >= 0 ? new NetworkInfo(ConnectivityType.Wifi, true) : null;
            }
        }
    }
}

namespace Android.Net.Wifi
{
    public class ScanResult : Java.Lang.Object
    {
        public string Ssid { get; set; }
        public string Bssid { get; set; }
        public string Capabilities { get; set; } = string.Empty;
        public int Level { get; set; }
        public int Frequency { get; set; } = 2412;
    }

    public class WifiConfiguration : Java.Lang.Object
    {
        public int NetworkId { get; set; } = -1;
        public string Ssid { get; set; }
        public string PreSharedKey { get; set; }
        public string Bssid { get; set; }
        public bool HiddenSSID { get; set; }
    }

    public class WifiInfo : Java.Lang.Object
    {
        public WifiInfo(string ssid, int networkId, int rssi) { SSID = ssid; NetworkId = networkId; Rssi = rssi; }
        public string SSID { get; }
        public int NetworkId { get; }
        public int Rssi { get; }
        public string BSSID { get; set; }
        public int IpAddress { get; set; }
    }

    /// <summary>
    /// A simulated Wi-Fi radio: the host puts networks in range (InRange); scanning publishes them and
    /// broadcasts ScanResultsAvailableAction; added networks can be enabled and are then connected.
    /// </summary>
    public class WifiManager : Java.Lang.Object
    {
        public const string ScanResultsAvailableAction = "android.net.wifi.SCAN_RESULTS";

        readonly List<WifiConfiguration> configured = new List<WifiConfiguration>();
        readonly List<ScanResult> published = new List<ScanResult>();
        WifiConfiguration connected;
        int enabledId = -1;

        public static List<ScanResult> InRange { get; } = new List<ScanResult>();

        public bool IsWifiEnabled { get; set; } = true;
        public IList<ScanResult> ScanResults { get { lock (published) return published.ToArray(); } }
        public IList<WifiConfiguration> ConfiguredNetworks => configured.ToArray();

        public WifiInfo ConnectionInfo => connected == null
            ? new WifiInfo("<unknown ssid>", -1, -127)
            : new WifiInfo(connected.Ssid, connected.NetworkId, -50);

        /// <summary>
        /// Publishes the results and sends the broadcast before returning, where a real scan
        /// finishes later.
        /// </summary>
        public bool StartScan()
        {
            if (!IsWifiEnabled) return false;
            lock (published) { published.Clear(); published.AddRange(InRange); }
            Android.App.Application.Context?.SendBroadcast(new Intent(ScanResultsAvailableAction));
            return true;
        }

        public int AddNetwork(WifiConfiguration config)
        {
            config.NetworkId = configured.Count;
            configured.Add(config);
            return config.NetworkId;
        }

        public bool RemoveNetwork(int netId) => configured.RemoveAll(c => c.NetworkId == netId) > 0;

        public bool EnableNetwork(int netId, bool attemptConnect)
        {
            if (!configured.Exists(c => c.NetworkId == netId)) return false;
            enabledId = netId;
            if (attemptConnect) Reconnect();
            return true;
        }

        public bool Disconnect() { connected = null; return true; }

        /// <summary>Connects to the enabled network when it is in range.</summary>
        public bool Reconnect()
        {
            var config = configured.Find(c => c.NetworkId == enabledId);
            if (config == null || !IsWifiEnabled) return false;
            var ssid = config.Ssid?.Trim('"');
            if (!InRange.Exists(r => r.Ssid == ssid)) return false;
            connected = config;
            return true;
        }
    }
}

namespace Android.Animation
{
    public interface ITimeInterpolator : IJavaObject
    {
        float GetInterpolation(float input);
    }

    /// <summary>Animators jump to their end at once; listeners are told start and end.</summary>
    public abstract class Animator : Java.Lang.Object
    {
        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public virtual long Duration { get; set; }
        public bool IsRunning { get; private set; }
        public void AddListener(IAnimatorListener listener) => listeners.Add(listener);
        public void RemoveAllListeners() => listeners.Clear();
        public virtual Animator SetDuration(long duration) { Duration = duration; return this; }
        public virtual void SetInterpolator(ITimeInterpolator value) { }
        public virtual void Start()
        {
            IsRunning = true;
            foreach (var l in listeners.ToArray()) l.OnAnimationStart(this);
            AnimationStart?.Invoke(this, EventArgs.Empty);
            Finish();
            IsRunning = false;
            foreach (var l in listeners.ToArray()) l.OnAnimationEnd(this);
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void Finish() { }
        public virtual void Cancel() { }
        public virtual void End() { }

        public interface IAnimatorListener : IJavaObject
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }

    public class ValueAnimator : Animator
    {
        float[] floats;
        public object AnimatedValue { get; private set; }
        public event EventHandler<AnimatorUpdateEventArgs> Update;
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { floats = values };
        /// <summary>
        /// Sets the final value and raises Update once, where Android raises it on each animation
        /// frame.
        /// </summary>
        protected override void Finish()
        {
            if (floats != null && floats.Length > 0) AnimatedValue = floats[floats.Length - 1];
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }
    }

}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool SupportZoom { get; private set; }
        public void SetSupportZoom(bool support) => SupportZoom = support;
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    /// <summary>Keeps the URL or HTML loaded into it and tells its client the page finished; nothing renders.</summary>
    public class WebView : Android.Widget.FrameLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Data { get; private set; }
        public WebViewClient Client { get; private set; }
        public void SetWebViewClient(WebViewClient client) => Client = client;
        /// <summary>
        /// The client hears OnPageFinished at once and nothing is fetched; ShouldOverrideUrlLoading
        /// is never called.
        /// </summary>
        public void LoadUrl(string url) { Url = url; Client?.OnPageFinished(this, url); }
        public void LoadData(string data, string mimeType, string encoding) { Data = data; Client?.OnPageFinished(this, null); }
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Url = baseUrl; Data = data; Client?.OnPageFinished(this, baseUrl); }
        public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName) => new Android.Print.PrintDocumentAdapter(Data);
        /// <summary>
        /// There is no history: CanGoBack is always false and GoBack does nothing, where Android
        /// navigates back through visited pages.
        /// </summary>
        public bool CanGoBack() => false;
        public void GoBack() { }
    }
}

namespace Android.Provider
{
    /// <summary>The values Settings.Secure.LocationMode reads as.</summary>
    public enum SecurityLocationMode { Off = 0, SensorsOnly = 1, BatterySaving = 2, HighAccuracy = 3 }

    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
        public const string ActionSettings = "android.settings.SETTINGS";

        public static class Secure
        {
            public const string AndroidId = "android_id";
            public const string LocationMode = "location_mode";
            /// <summary>
            /// The Android ID comes back as a fixed string, and any other name as null.
            /// </summary>
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? "0000000000000000" : null;
            /// <summary>
            /// Location mode always reads as 3, HighAccuracy in SecurityLocationMode; any other
            /// name gives 0, where Android throws SettingNotFoundException for a setting that is
            /// not set.
            /// </summary>
            public static int GetInt(ContentResolver resolver, string name) => name == LocationMode ? 3 : 0;
            public static int GetInt(ContentResolver resolver, string name, int def) => name == LocationMode ? 3 : def;
        }
    }
}

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        /// <summary>
        /// Every provider reads as enabled, whatever the device state.
        /// </summary>
        public bool IsProviderEnabled(string provider) => true;
    }
}

namespace Android.Opengl
{
    public static class GLES20
    {
    }
}

namespace Android.AccessibilityServices
{
    public class AccessibilityService : Android.App.Service
    {
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
            public const int Title = 16908310;
            public const int Message = 16908299;
            public const int Button1 = 16908313;
            public const int Button2 = 16908314;
        }

        public sealed class Attribute
        {
            public const int SelectableItemBackground = 16843534;
            public const int SelectableItemBackgroundBorderless = 16843868;
            public const int ActionBarSize = 16843499;
            public const int StateChecked = 16842912;
            public const int StatePressed = 16842919;
            public const int StateEnabled = 16842910;
            public const int StateSelected = 16842913;
            public const int StateFocused = 16842908;
        }

        public sealed class String
        {
            public const int Ok = 17039370;
            public const int Cancel = 17039360;
            public const int Yes = 17039379;
            public const int No = 17039369;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleDropDownItem1Line = 17367050;
        }

        public sealed class Color
        {
            public const int Transparent = 17170445;
            public const int White = 17170443;
            public const int Black = 17170444;
        }

        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }

        public sealed class Style
        {
            public const int ThemeDeviceDefaultDialog = 16974126;
        }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string ChangeWifiState = "android.permission.CHANGE_WIFI_STATE";
        }
    }
}
