/*
 * Holds the app's variant, theme and enabled appliance types. On construction it publishes itself
 * as GlobalAppConfiguration.Instance, so a configuration built later replaces an earlier one for
 * every reader.
 */
using System.Collections.Generic;
using Torrito.Application.Base.Enums;
using Torrito.Core.Model.Enums;

namespace Torrito.Application.Base
{
    public class ApplicationConfiguration : IApplicationConfiguration
    {
        public ApplicationConfiguration(ApplicationGestalt gestalt, ThemeEnum theme, List<DeviceTypeEnum> enabledDeviceTypes)
        {
            Gestalt = gestalt;
            Theme = theme;
            // A null list becomes an empty one, so readers never see null here.
            EnabledDeviceTypes = enabledDeviceTypes ?? new List<DeviceTypeEnum>();
            // The configuration the app starts with is the one the whole app reads.
            GlobalAppConfiguration.Instance = this;
        }

        public ApplicationGestalt Gestalt { get; }

        public ThemeEnum Theme { get; }

        public List<DeviceTypeEnum> EnabledDeviceTypes { get; }
    }
}
