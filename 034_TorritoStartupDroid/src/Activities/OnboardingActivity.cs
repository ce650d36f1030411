using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Startup.Droid.Services;

namespace Torrito.Startup.Droid.Activities
{
    /// <summary>
    /// The onboarding: the terms of use and the data protection pages (those of the app's side menu)
    /// and the button that accepts them; the acceptance is kept and the app's main view opens.
    /// </summary>
    [Activity(Label = "OnboardingActivity")]
    public class OnboardingActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.startup_onboarding_activity);
            FindViewById<WebView>(Resource.Id.onboarding_termsofuse_webview).LoadUrl(WebViewActivity.PageUrl(new TermsModule().PageType, null));
            FindViewById<WebView>(Resource.Id.onboarding_dataprotection_webview).LoadUrl(WebViewActivity.PageUrl(new DataProtectionModule().PageType, null));
            var accept = FindViewById<Button>(Resource.Id.onboarding_accept_button);
            accept.Text = "APP__BUTTON_CONFIRM_CHOICE".Localize();
            accept.Click += (sender, e) =>
            {
                (GlobalAppContext.Instance.StartupService as StartupService)?.AcceptTermsOfUseAndDataProtection();
                Finish();
                (Application as ModulesApplication)?.InitializeMainView();
            };
        }
    }
}
