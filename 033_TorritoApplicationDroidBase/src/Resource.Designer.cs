#pragma warning disable 1591
// The framework's own resources. Ids that the app's merged designer also holds keep the app's
// values (what ResourceIdManager.UpdateIdValues sets at run time); the framework's own layouts
// take values from a range that no part uses.

namespace Torrito.Application.Droid.Base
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
			public const int base_act_contentframe = 2131230809;
			public const int base_act_drawerlayout = 2131230810;
			public const int base_act_drawermenu = 2131230811;
			public const int base_act_toolbar = 2131230812;
			public const int popupcontainer = 2131231552;
			public const int webview = 2131231873;
			public const int webview_toolbar = 2131231874;
		}

		public partial class Layout
		{
			public const int base_activity = 2133000001;
			public const int base_drawer_activity = 2133000002;
			public const int popup_activity = 2133000003;
			public const int webview_activity = 2133000004;
		}
	}
}
