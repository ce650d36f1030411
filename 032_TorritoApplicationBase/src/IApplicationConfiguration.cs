using System.Collections.Generic;
using Torrito.Application.Base.Enums;
using Torrito.Core.Model.Enums;

namespace Torrito.Application.Base
{
    /// <summary>
    /// Which variant the app is, its theme and the appliance types it supports.
    /// </summary>
    public interface IApplicationConfiguration
    {
        ApplicationGestalt Gestalt { get; }

        ThemeEnum Theme { get; }

        List<DeviceTypeEnum> EnabledDeviceTypes { get; }
    }
}
