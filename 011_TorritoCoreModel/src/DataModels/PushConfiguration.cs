/*
 * Pairs a push token with the app it targets. The nested PushApp enum numbers the apps, and
 * Reserved is 0, the default value.
 */
namespace Torrito.Core.Model.DataModels
{
	public class PushConfiguration
	{
		public string PushToken { get; set; }
		public PushApp AppConfig { get; set; }

		public enum PushApp
		{
			Reserved = 0,
			TorritoAtMobileiOS = 1,
			TorritoAtMobileAndroid = 2,
			TorritoProAtMobileiOS = 3,
			TorritoProAtMobileAndroid = 4
		}
	}
}
