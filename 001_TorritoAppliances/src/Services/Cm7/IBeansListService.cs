using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.DataModels;

namespace Torrito.Appliances.Services.Cm7
{
    /// <summary>
    /// Both lookups are per device and asynchronous.
    /// </summary>
    public interface IBeansListService
    {
        /// <summary>
        /// Get a list of the beans available for a device
        /// </summary>
        /// <param name="device">device</param>
        /// <returns>beans list item view model list</returns>
        Task<IList<BeansListItemViewModel>> GetBeansListAsync(Device device);

        /// <summary>
        /// Get a list of the beans products available for a device
        /// </summary>
        /// <param name="device">device</param>
        /// <returns>product list item models list</returns>
        Task<IList<ProductListItem>> GetBeansProductsAsync(Device device);
    }
}
