/*
 * Label/value menu row whose Value raises change notification, so a row created with a placeholder
 * updates in the view when a real value is assigned later.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.ViewModels.Gateways.Items
{
    public class GatewayKeyValueItemViewModel : BaseMenuItemViewModel
    {
        private string _value;
        public string Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }

        public GatewayKeyValueItemViewModel(string key, string value)
        {
            Title = key;
            Value = value;
            SettingItem = SettingItem.Gateway;
        }
    }
}
