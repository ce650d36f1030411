/*
 * Builds device connectors for tumble dryers, dishwashers and washing machines, and passes
 * observation, action listing and command execution through to an internally created appliance
 * service. For connectors, devices are read from the repository, filtered by type, and each one's
 * extended details are fetched concurrently over a cloud connection; only devices reporting mobile
 * control on are turned into connectors. Observation turns appliance property and action types,
 * either passed in or read from a model's attributes, into property and action name sets before
 * subscribing on a background task. The action list for the UI is built from the appliance's
 * writable actions and properties and then restyled, and execution maps an action type to an
 * action name, a property name, or both.
 */
using DataModels = Torrito.Core.ApplianceSpecification.DataModels;
using System.Collections.Generic;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Actions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Logging;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using static Torrito.Core.CollectionUtils;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Appliances.Extensions;
using Device = Torrito.Core.Cloud.DataModels.Device.Device;
using System.Reflection;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.CloudConnection;

namespace Torrito.Core.Appliances
{
    public class AppliancesConnections : IAppliancesConnections
    {
        private IApplianceService _applianceService;
        private IDeviceRepository _deviceRepository;
        private IRestClient _restClient;
        private CloudDeviceConnectionFactoryProxy _cloudDeviceConnectionFactory;

        /// <summary>
        /// The appliance service is created here rather than injected, and it shares the same
        /// repository and REST client as this instance, so both see the same managed devices.
        /// </summary>
        public AppliancesConnections(IDeviceRepository deviceRepository, IRestClient restClient, CloudDeviceConnectionFactoryProxy cloudDeviceConnectionFactory)
        {
            this._deviceRepository = deviceRepository;
            this._restClient = restClient;
            this._cloudDeviceConnectionFactory = cloudDeviceConnectionFactory;
            this._applianceService = new ApplianceService(this._deviceRepository, this._restClient);
        }

        #region Creating Appliance Connectors from cloud
        public async Task<IEnumerable<DryerConnector>> GetDryerConnectors()
        {
            // Each of these connector methods requests a fresh connection from the factory for the
            // connector, separate from the one used while fetching details. Select is deferred, so
            // every enumeration of the returned sequence builds new connector objects and new
            // connections.
            var devicesWithDev = await this.CompatibleDevicesWithDetails<TumbleDryer>(this.AllDevices(),DeviceTypeEnum.TumbleDryer);

            return devicesWithDev.Select(item => new DryerConnector(item.Item1, item.Item2, this._cloudDeviceConnectionFactory.GetNewConnection( _restClient, item.Item1 ) ) );
        }

        public async Task<IEnumerable<Dishwasher.DishWasherConnector>> GetDishWasherConnectors()
        {
            var devicesWithDev = await this.CompatibleDevicesWithDetails<DishWasher>(this.AllDevices(), DeviceTypeEnum.Dishwasher);

            return devicesWithDev.Select(item => new Dishwasher.DishWasherConnector(item.Item1, item.Item2, this._cloudDeviceConnectionFactory.GetNewConnection(_restClient, item.Item1)));
        }

        public async Task<IEnumerable<WashingMachineConnector>> GetWashingMachineConnectors()
        {
            var devicesWithDetails = await this.CompatibleDevicesWithDetails<WashingMachine>(this.AllDevices(), DeviceTypeEnum.WashingMachine);

            return devicesWithDetails.Select(item => new WashingMachineConnector(item.Item1, item.Item2, this._cloudDeviceConnectionFactory.GetNewConnection(_restClient, item.Item1)));
        }
        #endregion

        #region Observation
        /// <summary>
        /// Returns at once: name conversion and subscription run on the thread pool, so the caller
        /// cannot know when, or whether, the observer was registered.
        /// </summary>
        public void Observe(string identifier, PropertyChangedEventHandler propertyChanged, List<AppliancePropertyType> propertyTypes = null, List<ApplianceActionType> actionTypes = null)
        {
            Task.Run(() =>
            {
                HashSet<DataModels.ActionName> actionNames = actionTypes?.ToActionNames();
                // Action types also contribute property names, so properties behind the requested
                // actions are watched too. When both lists are null, both sets are null and
                // nothing is subscribed.
                HashSet<DataModels.PropertyName> propertyNames = GetObservablePropertyNames(propertyTypes, actionTypes);
                if (actionNames?.Any() == true || propertyNames?.Any() == true)
                {
                    this._applianceService.Observe(identifier, propertyChanged, propertyNames, actionNames);
                }
            }).ContinueWith((t, obj) => {
                if (t.Exception != null)
                {
                    LogService.Instance.Log("AppliancesConnections", t.Exception.Message);
                }
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public void Observe<TApplianceModel>(string identifier, PropertyChangedEventHandler propertyChanged) where TApplianceModel : ApplianceModel
        {
            // A handler already registered for this identifier is not registered again.
            if (this._applianceService.IsObserved(identifier, propertyChanged)) { return; }

            Task.Run(() =>
            {
                // Every runtime property of the model type is scanned, and each
                // AppliancePropertyAttribute and ApplianceActionAttribute found on it adds its
                // type to the matching list.
                var properties = typeof(TApplianceModel).GetRuntimeProperties();

                List<AppliancePropertyType> propertyTypes = new List<AppliancePropertyType>();
                foreach (var prop in properties)
                {
                    foreach(AppliancePropertyAttribute attr in prop.GetCustomAttributes<AppliancePropertyAttribute>())
                    {
                        if (attr != null)
                        {
                            propertyTypes.Add(attr.AppliancePropertyType);
                        }
                    }
                }

                List<ApplianceActionType> actionTypes = new List<ApplianceActionType>();
                foreach (var prop in properties)
                {
                    foreach (ApplianceActionAttribute attr in prop.GetCustomAttributes<ApplianceActionAttribute>())
                    {
                        if (attr != null)
                        {
                            actionTypes.Add(attr.ApplianceActionType);
                        }
                    }
                }

                var actionNames = actionTypes?.ToActionNames();

                // Both lists are non-null here, so this always takes the union path; a model with
                // no attributes gives empty sets and the Any checks below skip the subscription.
                HashSet<DataModels.PropertyName> propertyNames = GetObservablePropertyNames(propertyTypes, actionTypes);

                if (actionNames?.Any() == true || propertyNames?.Any() == true)
                {
                    this._applianceService.Observe<TApplianceModel>(identifier, propertyChanged, propertyNames, actionNames);
                }
            }).ContinueWith((t, obj) => {
                if (t.Exception != null)
                {
                    LogService.Instance.Log("AppliancesConnections", t.Exception.Message);
                }
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public bool IsObserved(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            return this._applianceService.IsObserved(identifier, propertyChanged);
        }

        /// <summary>
        /// Explicit interface implementations like this one can be called only through an
        /// IAppliancesConnections reference.
        /// </summary>
        TApplianceModel IAppliancesConnections.GetApplianceModel<TApplianceModel>(string identifier)
        {
            return this._applianceService.GetApplianceModel<TApplianceModel>(identifier);
        }

        public void RemoveObserver(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            this._applianceService.RemoveObserver(identifier, propertyChanged);
        }

        public void RemoveAllObserver()
        {
            this._applianceService.RemoveAllObserver();
        }
        #endregion

        #region Actions
        List<ApplianceAction> IAppliancesConnections.GetActiveActions(String identifier)
        {
            // An identifier with no appliance in the service yields an empty list at the end of
            // the method.
            if (this._applianceService.GetAppliance(identifier).TryGetAppliance(out Appliance appliance))
            {
                ManagedDevice device;
                try
                {
                    device = _deviceRepository.GetManagedDevice(identifier);
                }
                catch (ArgumentNullException ex)
                {
                    // An ArgumentNullException from the repository is logged and turned into an
                    // empty list instead of being thrown to the caller.
                    LogService.Instance.Error("AppliancesConnections", $"Could not get active actions: {ex}");
                    return new List<ApplianceAction>();
                }

                DeviceTypeEnum? deviceType = device?.Device?.DeviceIdentification?.DeviceType;
                // For these three device types a writable mobileStartActiveProp replaces all other
                // actions with a fixed pair: a light grey entry with value false followed by a
                // dark grey entry with value true.
                if (DeviceTypeEnum.TumbleDryer.Equals(deviceType) || DeviceTypeEnum.Dishwasher.Equals(deviceType) || DeviceTypeEnum.WashingMachine.Equals(deviceType))
                {
                    if (appliance.AllWriteProperties.Any(p => DataModels.PropertyName.mobileStartActiveProp.Equals(p.Key)))
                    {
                        return new List<ApplianceAction>()
                        {
                            DataModels.PropertyName.mobileStartActiveProp.ToListApplianceAction(true, value: false, style:  ApplianceActionStyle.LightGrey),
                            DataModels.PropertyName.mobileStartActiveProp.ToListApplianceAction(false, value: true, style: ApplianceActionStyle.DarkGrey),
                        };

                    }
                }

                // Each conversion is attempted twice, once in Where and once in Select. Keys that
                // throw ArgumentException are dropped, as are non-writable ones; property entries
                // are converted using their current boolean value.
                List<ApplianceAction> allActions = appliance.Actions
                    .Where(a =>
                    {
                        try { a.Key.ToListApplianceAction(); return a.Value.IsWritable; }
                        catch (ArgumentException) { return false; }
                    })
                    .Select(a => a.Key.ToListApplianceAction())
                    .ToList();

                List<ApplianceAction> activePropertyActions = appliance.Properties
                    .Where(a =>
                    {
                        try { a.Key.ToListApplianceAction(a.Value.ToBoolean()); return a.Value.IsWritable; }
                        catch (ArgumentException) { return false; }
                    })
                    .Select(a => a.Key.ToListApplianceAction(a.Value.ToBoolean()))
                    .ToList();

                var applianceActions = allActions.Combine<ApplianceAction>(activePropertyActions);

                // merge conflicting actions Start and Stop into one state.
                if (applianceActions.Any(a => ApplianceActionType.Start == a.ApplianceActionType) && applianceActions.Any(a => ApplianceActionType.Stop == a.ApplianceActionType))
                {
                    // Only the first Stop action is restyled, so a Start and a Stop end up sharing
                    // the light grey style.
                    applianceActions.First(a => ApplianceActionType.Stop == a.ApplianceActionType).ApplianceActionStyle = ApplianceActionStyle.LightGrey;
                }

                // with more than one light grey item, keep the first item and mark all others dark grey.
                if(applianceActions.Count(a => ApplianceActionStyle.LightGrey == a.ApplianceActionStyle) > 1)
                {
                    List<ApplianceAction> lightGreyItems = new List<ApplianceAction>
                    {
                        applianceActions.First()
                    };
                    List<ApplianceAction> darkGreyItems = applianceActions
                        .Where(a => applianceActions.First() != a)
                        .Select(a => {
                                a.ApplianceActionStyle = ApplianceActionStyle.DarkGrey;
                                return a;
                            }).ToList();

                    return lightGreyItems.Combine<ApplianceAction>(darkGreyItems);
                }

                return applianceActions;
            }

            return new List<ApplianceAction>();
        }

        public async Task ExecuteWriteAsync(String identifier, AppliancePropertyType appliancePropertyType, Dictionary<ParameterName, object> parameters = null)
        {
            // If the property type has no property name, or the service reports it cannot be
            // executed, the call finishes without doing anything or raising an error.
            DataModels.PropertyName? propertyName = appliancePropertyType.ToPropertyName();

            if (propertyName.HasValue && this._applianceService.IsExecutable(identifier, propertyName.Value))
            {
                await this._applianceService.ExecuteActionAsync(identifier, propertyName.Value, parameters);
            }
        }

        public async Task ExecuteActionAsync(String identifier, ApplianceAction applianceAction, Dictionary<ParameterName, object> parameters = null)
        {
            // A null action is ignored rather than treated as an error.
            if(applianceAction == null) { return; }

            ApplianceActionType applianceActionType = applianceAction.ApplianceActionType;

            DataModels.ActionName? actionName = applianceActionType.ToActionName();

            if (actionName.HasValue && this._applianceService.IsExecutable(identifier, actionName.Value))
            {
                // Explicit parameters take precedence; otherwise a single value is sent, taken
                // from the action's own SetValue or, when that is null, the default value for its
                // action type.
                if (parameters != null)
                {
                    await this._applianceService.ExecuteActionAsync(identifier, actionName.Value, parameters);
                }
                else
                {
                    object setValue = applianceAction.SetValue ?? applianceActionType.ToSetValue();

                    await this._applianceService.ExecuteActionAsync(identifier, actionName.Value, setValue);
                }
            }

            // This runs after the action branch and does not depend on it, so an action type that
            // maps to both an executable action and an executable property produces two calls, in
            // that order.
            DataModels.PropertyName? propertyName = applianceActionType.ToPropertyName();
            if (propertyName.HasValue && this._applianceService.IsExecutable(identifier, propertyName.Value))
            {
                await this._applianceService.ExecuteActionAsync(identifier, propertyName.Value, parameters);
            }
        }
        #endregion

        /// <summary>
        /// Returns null only when both inputs are null, which the Observe callers use to mean
        /// "nothing to watch". With one list present the set comes from that list alone; with both
        /// it is the union of the property names each list maps to.
        /// </summary>
        private HashSet<DataModels.PropertyName> GetObservablePropertyNames(List<AppliancePropertyType> propertyTypes = null, List<ApplianceActionType> actionTypes = null)
        {
            if (propertyTypes == null && actionTypes == null)   { return null; }
            if (propertyTypes != null && actionTypes == null)   { return new HashSet<DataModels.PropertyName>(propertyTypes.ToPropertyNames()); }
            if (propertyTypes == null && actionTypes != null)   { return new HashSet<DataModels.PropertyName>(actionTypes.ToPropertyNames()); }

            return CollectionUtils.UnionWith<DataModels.PropertyName>(actionTypes.ToPropertyNames(), propertyTypes.ToPropertyNames());
        }

        /// <summary>
        /// Convenience overload that wraps a single device type in a one-element list.
        /// </summary>
        private async Task<List<(Device, T)>> CompatibleDevicesWithDetails<T>(List<Device> devices, DeviceTypeEnum deviceType) where T : DeviceDetails, new()
        {
            return await CompatibleDevicesWithDetails<T>(devices, new List<DeviceTypeEnum>() { deviceType });
        }

        private async Task<List<(Device, T)>> CompatibleDevicesWithDetails<T>(List<Device> devices, List<DeviceTypeEnum> deviceTypes) where T : DeviceDetails, new()
        {
            var compatibleDevices = FilterDevicesByType(devices, deviceTypes);
            return await DevicesWithMobileControl<T>(compatibleDevices);
        }

        /// <summary>
        /// One thread-pool task per device fetches its extended details, and all of them are
        /// awaited together. Results are added under a lock because the tasks run concurrently, so
        /// their order follows completion order, not the input order.
        /// </summary>
        private async Task<List<(Device, T)>> DevicesWithMobileControl<T>(List<Device> devices) where T : DeviceDetails, new()
        {
            List<(Device, T) > result = new List<(Device, T)>();

            List<Task> taskList = new List<Task>();

            foreach (var item in devices)
            {
                Task t = Task.Run(async () =>
                {
                    // Any failure for one device, including a failed connection or details
                    // request, is logged and only leaves that device out; the other devices are
                    // unaffected.
                    try
                    {
                        T details = await this._cloudDeviceConnectionFactory.GetNewConnection(_restClient, item).GetExtendedDetailsAsync<T>();

                        // A device is added only when its details report mobile control as true.
                        if (details.IsMobileControlOn.Value == true)
                        {
                            lock (result)
                            {
                                result.Add((item, details));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogService.Instance.Error("AppliancesConnections", String.Format("Could not create device connector for {0}: {1}", item, ex));
                    }

                }).ContinueWith((t2, obj) => {
                    if (t2.Exception != null)
                    {
                        LogService.Instance.Log("AppliancesConnections", t2.Exception.Message);
                    }
                }, TaskContinuationOptions.OnlyOnFaulted);

                // The task stored here is the continuation returned by ContinueWith, so WhenAll
                // waits for the logging step as well as the fetch.
                taskList.Add(t);
            }

            await Task.WhenAll(taskList);

            return result;
        }

        private List<Device> AllDevices()
        {
            // Takes a snapshot of the repository's managed devices at the moment of the call.
            return this._deviceRepository.ManagedDevices.Select(item => item.Device).ToList();
        }

        private List<Device> FilterDevicesByType(List<Device> devices, List<DeviceTypeEnum> deviceTypes)
        {
            // Keeps devices whose reported type is in the given list; an empty type list gives an
            // empty result.
            return devices.Where(item => deviceTypes.Contains(item.DeviceIdentification.DeviceType)).ToList();
        }
    }
}
