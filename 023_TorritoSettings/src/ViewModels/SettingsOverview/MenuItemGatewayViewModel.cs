/*
 * Builds a menu row for a gateway: the title is the gateway's name and the subtitle lists its
 * device names.
 */
using System;
using System.Linq;
using Torrito.Core.Model.Model.GatewayUpdate;
using Torrito.Settings.Extensions;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class MenuItemGatewayViewModel : MenuItemSubtitleViewModel
    {
        public Gateway Gateway { get; }

        public MenuItemGatewayViewModel(Gateway gateway)
        {
            Gateway = gateway ?? throw new ArgumentNullException(nameof(gateway));
            Subtitle = string.Empty;
            Title = gateway.GetName();

            // A null or empty device list leaves Subtitle empty instead of the base placeholder;
            // blank names are dropped, so names "Oven", " ", "Hob" give "Oven, Hob".
            if (gateway.Devices?.Any() == true)
            {
                Subtitle = string.Join(", ", gateway.Devices
                                                    .Select(device => device.GetName())
                                                    .Where(str => !string.IsNullOrWhiteSpace(str))).Trim();
            }

            SettingItem = SettingItem.Gateway;
        }
    }
}
