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
			public const int baseview_header_title = 2131230841;
			public const int baseview_hor_keyval_title = 2131230853;
			public const int baseview_hor_keyval_value = 2131230854;
			public const int baseview_hor_keyval_switch = 2131230852;
			public const int baseview_ver_keyval_key = 2131230876;
			public const int baseview_ver_keyval_value = 2131230877;
			public const int baseview_time_time1layout = 2131230870;
			public const int baseview_time_time2layout = 2131230873;
			public const int baseview_time_time1header = 2131230869;
			public const int baseview_time_time2header = 2131230872;
			public const int baseview_time_time1value = 2131230871;
			public const int baseview_time_time2value = 2131230874;
			public const int baseview_picker_dialog_list = 2131230857;
			public const int baseview_picker_dialog_ok = 2131230858;
			public const int baseview_picker_dialog_cancel = 2131230856;
			public const int loading_indicator = 2131231407;
			public const int retry_loading_progress = 2131231589;
			public const int error_message = 2131231196;
			public const int retry_button = 2131231588;
			public const int retryloadingview = 2131231591;
			public const int vertical_recyclerview = 2131231815;
			public const int bindable_keyvalue_item_keytextview = 2131230880;
			public const int bindable_keyvalue_item_valuetextview = 2131230881;
			public const int bindable_titlesubtitle_item_subtitleview = 2131230883;
			public const int bindable_titlesubtitle_item_titleview = 2131230884;
		}

		public partial class Layout
		{
			public const int base_drawer_activity = 2133000002;
			public const int popup_activity = 2133000003;
			public const int webview_activity = 2133000004;
			public const int baseview_header = 2131361849;
			public const int baseview_horizontal_titlevalue = 2131361856;
			public const int baseview_horizontal_titleswitch = 2131361855;
			public const int baseview_vertical_titlevalue = 2131361871;
			public const int baseview_timeview = 2131361868;
			public const int baseview_picker_dialogview = 2131361862;
			public const int baseview_picker_item = 2131361863;
			public const int baseview_loadingview = 2131361858;
			public const int base_retry_loading = 2131361844;
		}
	}
}
