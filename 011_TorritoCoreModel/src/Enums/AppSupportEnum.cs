using System;

namespace Torrito.Core.Model.Enums {
    /// <summary>
    /// Flags, so values combine; Unknown sets all bits and matches every flag.
    /// </summary>
    [Flags]
    public enum AppSupportEnum
    {
        None = 0,
        TorritoAtHome = 1,
        RemoteVision = 2,
        Supervision = 4,
        SmartGrid = 8,
        MobileControl = 16,
        ConnectedCare = 32,
        Connectivity = 64,
        Reserved = 128,
        // The code gives no value for TabCounter; 256 is the next free flag.
        TabCounter = 256,
        Unknown = 2147483647,
    }
}
