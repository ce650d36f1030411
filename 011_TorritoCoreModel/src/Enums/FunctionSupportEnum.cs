using System;

namespace Torrito.Core.Model.Enums
{
	/// <summary>
	/// Unknown sets all bits, so it tests true against every flag.
	/// </summary>
	[Flags]
    public enum FunctionSupportEnum
    {
        None = 0,
        ComplexDevice = 1,
        /// <summary>
        /// Gateway 2000 and 3000
        /// </summary>
        XGW = 2,
        /// <summary>
        /// Generic gateway (1000, 2000, 3000, String)
        /// </summary>
        FeatureController = 4,
        Reserved = 8,
        Unknown = int.MaxValue,
        XKMVisible = 16,
        XKMConnectable = 32,
    }
}
