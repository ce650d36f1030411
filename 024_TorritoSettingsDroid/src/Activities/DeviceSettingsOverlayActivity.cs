/*
 * Puts one appliance's settings fragment into a pop-up container. The fragment is built from three
 * intent extras: a JSON push configuration, a fabrication number and whether to show a remove
 * button. Screens opened from it through ShowFragment replace it and go on the back stack.
 * SetTitle sets the activity title, while EnableSupportActionBar and SetDefaultTitle do nothing
 * here.
 */
using Android.App;
using Android.OS;
using Fragment = Android.Support.V4.App.Fragment;
using Newtonsoft.Json;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Model.Model.Push;

namespace Torrito.Settings.Droid.Activities
{
    /// <summary>
    /// Shows one appliance's settings over the current screen, from the extras that
    /// SettingsDroidModule.ShowMyApplianceDetails puts in its intent.
    /// </summary>
    [Activity]
    public class DeviceSettingsOverlayActivity : PopUpActivity<ViewModelBase>, ISinglePaneFragmentNavigation
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var extras = Intent?.Extras;
            // With no extras, or no PushConfiguration string, the literal JSON text null is parsed
            // instead, so the factory receives a null configuration rather than the deserializer
            // being handed null.
            var pushConfiguration = JsonConvert.DeserializeObject<PushConfigurationDevice>(extras?.GetString("PushConfiguration") ?? "null");
            var fragment = AppliancesDetailFragmentFactory.CreateSettingsFragmentForDevice(extras?.GetString("FabricationNumber"), pushConfiguration,
                extras?.GetBoolean("show_remove_button") ?? false);
            // No AddToBackStack here: this fragment is the pop-up's root, so Back with nothing
            // stacked leaves the activity instead of emptying the container.
            SupportFragmentManager.BeginTransaction()
                .Replace(global::Torrito.Application.Droid.Base.Resource.Id.popupcontainer, fragment)
                .Commit();
        }

        public void ShowFragment(Fragment fragment, string tag = null)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(global::Torrito.Application.Droid.Base.Resource.Id.popupcontainer, fragment, tag)
                .AddToBackStack(tag)
                .Commit();
        }

        public void EnableSupportActionBar(bool enable)
        {
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetDefaultTitle()
        {
        }
    }
}
