#pragma warning disable 1591

namespace Torrito.Settings.Droid
{
	public partial class Resource
	{

		public partial class Styleable
		{

			private Styleable()
			{
			}
		}

		public partial class Xml
		{

			// aapt resource value: 0x7f0f0000
			public static int settings_devicedetails_coffee_maker_preferences = 2131689472;

			// aapt resource value: 0x7f0f0002
			public static int settings_devicedetails_networksettings_preference = 2131689474;

			// aapt resource value: 0x7f0f0001
			public static int settings_devicedetails_network_preference = 2131689473;

			// aapt resource value: 0x7f0f0003
			public static int settings_devicedetails_preference = 2131689475;

			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
