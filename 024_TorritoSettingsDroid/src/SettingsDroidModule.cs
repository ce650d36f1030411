/*
 * Ties the shared settings module to Android. The base class receives the SettingsModule entry
 * from the module registry and SettingsActivity as its activity type. ShowMyApplianceDetails opens
 * the device overlay screen on top of the current activity and passes its data as intent extras.
 */
using System;
using Android.Runtime;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Model.Push;
using Torrito.Settings.Droid.Activities;
using Newtonsoft.Json;

namespace Torrito.Settings.Droid
{
	public class SettingsDroidModule : BaseDroidModule<SettingsModule>
	{
		public SettingsDroidModule() : base(ModuleRegistry.Instance.GetEntry<SettingsModule>())
		{
		}

		protected override Type ActivityType => typeof(SettingsActivity);

		public void ShowMyApplianceDetails(PushConfigurationDevice pushConfiguration, Device device, bool showRemoveButton)
		{
			// If the activity on top is not a BaseActivity the call returns silently, because the
			// intent is built from that activity and started on it.
			if (!(CurrentActivityHelper.CurrentActivity is BaseActivity activity)) return;
		    var deviceDetailOverlayIntent = new Android.Content.Intent(activity, typeof(DeviceSettingsOverlayActivity));
		    var extras = new Android.OS.Bundle();
		    // Null properties are left out of the JSON, so the extra carries only the values that
		    // are set; the extra keys are plain strings, so any reader must spell them the same
		    // way.
		    extras.PutString("PushConfiguration", JsonConvert.SerializeObject(pushConfiguration, new JsonSerializerSettings{NullValueHandling = NullValueHandling.Ignore}));
		    extras.PutString("FabricationNumber", device.FabricationNumber);
		    extras.PutBoolean("show_remove_button", showRemoveButton);
		    deviceDetailOverlayIntent.PutExtras(extras);

		    activity.StartActivity(deviceDetailOverlayIntent);
		}
	}
}
