#pragma warning disable 1591
// The part's resources: the layouts, ids and drawable its files use, with the values that the
// app's merged designer holds for them (what ResourceIdManager.UpdateIdValues sets at run time).

namespace Torrito.Service.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Drawable
		{
			public const int base_ripple = 2131165279;
		}

		public partial class Id
		{
			public const int cellDetailTextView = 2131230909;
			public const int cellImageView = 2131230910;
			public const int cellTextView = 2131230911;
			public const int serviceContentColumnTwoView = 2131231634;
			public const int serviceContentFrame = 2131231635;
			public const int serviceContentView = 2131231636;
			public const int service_drawerlayout = 2131231637;
			public const int service_drawermenu = 2131231638;
			public const int service_toolbar = 2131231640;
			public const int titleTextView = 2131231769;
		}

		public partial class Layout
		{
			public const int detailTextCell = 2131361907;
			public const int sectionHeader = 2131362063;
			public const int separator = 2131362067;
			public const int service_fragment = 2131362068;
			public const int textCell = 2131362117;
		}
	}
}
#pragma warning restore 1591
