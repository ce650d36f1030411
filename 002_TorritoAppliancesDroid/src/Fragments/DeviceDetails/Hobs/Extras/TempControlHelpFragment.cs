/*
 * Help page for temp control: a toolbar, set as the activity's support action bar and titled with
 * the text given to CreateInstance, above a WebView that loads a localized help file from the
 * app's assets.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Torrito.Application.Base;
using Torrito.Application.Base.Extensions;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Telemetry.Data;
using Torrito.Logging.Interface;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
    public class TempControlHelpFragment : Fragment
    {
        WebView _webView;
        Android.Support.V7.Widget.Toolbar _toolbar;
        string _helpTitle;

        public static TempControlHelpFragment CreateInstance(string helpTitle)
        {
            var fragment = new TempControlHelpFragment(helpTitle);

            return fragment;
        }

        /// <summary>
        /// Only CreateInstance passes a title; instances made by the other two constructors keep
        /// _helpTitle null and show an untitled toolbar.
        /// </summary>
        private TempControlHelpFragment(string helpTitle)
        {
            _helpTitle = helpTitle;
        }

        /// <summary>
        /// Used by the Xamarin runtime when a Java-side instance needs a managed wrapper.
        /// </summary>
        private TempControlHelpFragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private TempControlHelpFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.temp_control_help, container, false);

            _toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.temp_control_help_toolbar);
            _toolbar.Title = _helpTitle;
            ((Android.Support.V7.App.AppCompatActivity)(this.Activity)).SetSupportActionBar(_toolbar);
            // The host activity must be an AppCompatActivity for the cast above; a Java exception
            // while loading the back arrow is swallowed, which leaves the toolbar without one.
            try
            {
                _toolbar.NavigationIcon = Android.Support.V4.Content.ContextCompat.GetDrawable(this.Context, Resource.Drawable.abc_ic_ab_back_material);
            }
            catch (Java.Lang.Exception)
            {
            }

            //set webwiev
            _webView = view.FindViewById<WebView>(Resource.Id.tmpcontrol_webv_help);
            // JavaScript is on, zoom is allowed and the page first opens zoomed out to fit its
            // width.
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.SetSupportZoom(true);
            _webView.Settings.LoadWithOverviewMode = true;

            // The localized string is used as a file path, so each language can point at its own
            // help page.
            this.ShowFile(GlobalAppContext.Instance.LocalizationService.Localize("TemControlHelp"));

            return view;
        }

        public void ShowFile(string filePath)
        {
            // Plain concatenation, so the assets path must end with a separator or filePath must
            // start with one.
            var webPagePath = GlobalAppContext.Instance.PlatformServiceLocator.PlatformHelper.GetAssetsPath() + filePath;

            this._webView.LoadUrl(webPagePath);
        }
    }
}
