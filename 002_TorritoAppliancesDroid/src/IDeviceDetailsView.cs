using Android.Net;
using Torrito.Appliances.ViewModels;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// Interface providing additional information about a device details screen
    /// </summary>
    public interface IDeviceDetailsView
    {
        /// <summary>
        /// returns the fabrication nr of the device this details view refers to
        /// </summary>
        string FabricationNumber { get; }
    }
}
