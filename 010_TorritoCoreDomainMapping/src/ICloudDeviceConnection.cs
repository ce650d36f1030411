/*
 * Declares the contract for working with one cloud-connected device through its REST client. It
 * covers sending app-spec requests, reading and changing program selections, and fetching device
 * details and product information, with every operation asynchronous.
 */
using Torrito.Core.CloudConnection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Torrito.Core.Protocols.Dop;
using Torrito.Core.Protocols.Dop2;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.DomainMapping
{
    public interface ICloudDeviceConnection
    {
        IRestClient RestClient { get; }

        Device Device { get; }

        Task WriteAppSpecRequestAsync(IDomainProperty property, Dictionary<ParameterName, object> parameters);

        Task WriteAppSpecRequestAsync(List<Rest> restActions, object setValue);

        Task<T> GetProgrammAsync<T>() where T: IBaseProgrammSelection;

        /// <summary>
        /// The struct and IComparable constraints limit T to comparable value types, such as enums.
        /// </summary>
        Task<BaseProgrammSelection<T>> GetProgrammList<T>() where T: struct, IComparable;

        Task<bool> SetProgrammAsync<T>(T currentSetting) where T: IBaseProgrammSelection;

        /// <summary>
        /// The DeviceDetails constraint with new() lets an implementation create a K and return any
        /// details subtype.
        /// </summary>
        Task<K> GetExtendedDetailsAsync<K>() where K: DeviceDetails, new();

        Task<List<ProductListItem>> GetProductListInformation();

        Task<FurtherCloudClient.TabCount> GetTabCount();

        Task<bool> SetTabCount(int newTabCount);

        Task<bool> OpenDoor();
    }
}
