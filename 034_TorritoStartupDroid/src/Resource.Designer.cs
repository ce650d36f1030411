#pragma warning disable 1591
// The part's resources: the layouts and ids its files use, with the values that the app's merged
// designer holds for them (what ResourceIdManager.UpdateIdValues sets at run time); the onboarding
// views, which the merged designer lacks, take values from a range that no part uses.

namespace Torrito.Startup.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Id
		{
			public const int login_confirm = 2131231410;
			public const int login_email_edittext = 2131231411;
			public const int login_headline_country = 2131231414;
			public const int login_password_edittext = 2131231419;
			public const int login_registerButton = 2131231422;
			public const int startuplogin_main_contentFrame = 2131231708;
			public const int onboarding_accept_button = 2134034001;
			public const int onboarding_dataprotection_webview = 2134034002;
			public const int onboarding_termsofuse_webview = 2134034003;
		}

		public partial class Layout
		{
			public const int startup_login_activity = 2131362103;
			public const int startup_login_fragment = 2131362104;
			public const int startup_onboarding_activity = 2131362106;
		}
	}
}
#pragma warning restore 1591
