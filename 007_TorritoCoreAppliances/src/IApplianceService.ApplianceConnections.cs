using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Dishwasher;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// Connector-level contract: observes and acts by AppliancePropertyType and
    /// ApplianceActionType, where IApplianceService works with PropertyName and ActionName sets.
    /// Both declare RemoveAllObserver with no identifier, so it clears observers across every
    /// appliance, not just one.
    /// </summary>
    public interface IAppliancesConnections
    {

        /// <summary>
        /// Each call returns a Task, so connectors are fetched asynchronously; callers must await
        /// before enumerating, and an empty sequence means no appliance of that kind.
        /// </summary>
        Task<IEnumerable<DryerConnector>> GetDryerConnectors();
        /// <summary>
        /// Same contract as the dryer lookup, restricted to dishwashers.
        /// </summary>
        Task<IEnumerable<DishWasherConnector>> GetDishWasherConnectors();
        /// <summary>
        /// Same contract as the dryer lookup, restricted to washing machines.
        /// </summary>
        Task<IEnumerable<WashingMachineConnector>> GetWashingMachineConnectors();

        /// <summary>Adds the <paramref name="propertyChanged" /> to get informed on
        /// changes for the <paramref name="propertyTypes" />
        /// and / or
        /// state changes and it's executable actions for the <paramref name="actionTypes" />
        /// of an <see cref="Appliance" />, identified by the uniqueDeviceIdentifier.
        /// The <see cref="Appliance" /> will be created, if it does not already exists.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The callback that should be invoked.</param>
        /// <param name="propertyTypes">The <see cref="Appliance" /> will be watched for the <paramref name="propertyTypes" /></param>
        /// <param name="actionTypes">The <see cref="Appliance" /> will be watched for the <paramref name="actionTypes" /></param>
        void Observe(string identifier, PropertyChangedEventHandler propertyChanged,
            List<AppliancePropertyType> propertyTypes = null, List<ApplianceActionType> actionTypes = null);

        /// <summary>Adds the <paramref name="propertyChanged" /> to get informed on
        /// changes and / or state changes of an <typeparamref name="TApplianceModel" />-Appliance.</summary>
        /// <typeparam name="TApplianceModel">Typeparamter of sub classes of ApplianceModel.</typeparam>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The callback that should be invoked.</param>
        void Observe<TApplianceModel>(string identifier, PropertyChangedEventHandler propertyChanged) where TApplianceModel : ApplianceModel;

        /// <summary>Checks whether the <paramref name="propertyChanged" /> is observing the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The observer.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="propertyChanged" /> is observing the Appliance identified by the uniqueDeviceIdentifier; otherwise <c>false</c>.
        /// </returns>
        bool IsObserved(string identifier, PropertyChangedEventHandler propertyChanged);

        /// <summary>Removes the <paramref name="propertyChanged" /> as observer of the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The observer that should be removed.</param>
        void RemoveObserver(string identifier, PropertyChangedEventHandler propertyChanged);

        /// <summary>
        /// Removes all observers.
        /// </summary>
        void RemoveAllObserver();

        /// <summary>
        /// Gets available <see cref="ApplianceAction" />s for the Appliance identified by the uniqueDeviceIdentifier.
        /// </summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <returns>Collection of available invokable <see cref="ApplianceAction" />s.</returns>
        List<ApplianceAction> GetActiveActions(string identifier);

        /// <summary>Executes an action on the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="applianceAction">The action of the Appliance to execute.</param>
        /// <param name="parameters">Optional parameter object</param>
        Task ExecuteActionAsync(string identifier, ApplianceAction applianceAction, Dictionary<ParameterName, object> parameters = null);
        /// <summary>
        /// Writes a property on the Appliance identified by the uniqueDeviceIdentifier. Unlike
        /// IApplianceService.ExecuteWriteAsync, the parameters may be omitted and default to null,
        /// so an implementation must treat a null dictionary as "no parameters" rather than fail on
        /// it.
        /// </summary>
        Task ExecuteWriteAsync(string identifier, AppliancePropertyType appliancePropertyType, Dictionary<ParameterName, object> parameters = null);

        /// <summary>Gets a instance, of the requested Appliance (determined by the <typeparamref name="TApplianceModel"/>), identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        TApplianceModel GetApplianceModel<TApplianceModel>(string identifier) where TApplianceModel : ApplianceModel;
    }
}
