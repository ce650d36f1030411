using System.Collections.Generic;
using System.ComponentModel;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// The Interface IApplianceService offers method to interact with Appliances in the Appliance Domain.
    /// </summary>
    public interface IApplianceService
    {
        #region Observe & IsObserved & RemoveObserver & RemoveAllObserver

        /// <summary>Adds the <paramref name="propertyChanged" /> to get informed on
        /// changes for the <paramref name="propertyNames" /> 
        /// and / or 
        /// state changes and it's executable actions for the <paramref name="actionNames" />
        /// of an <see cref="Appliance"/>, identified by the uniqueDeviceIdentifier.
        /// The <see cref="Appliance"/> will be created, if it does not already exists.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The callback that should be invoked.</param>
        /// <param name="actionNames">The <see cref="Appliance"/> will be watched for the <paramref name="actionNames" /></param>
        /// <param name="propertyNames">The <see cref="Appliance"/> will be watched for the <paramref name="propertyNames" /></param>
        /// <returns>returns the Appliance</returns>
        Appliance Observe(string identifier, PropertyChangedEventHandler propertyChanged, HashSet<PropertyName> propertyNames = null, HashSet<ActionName> actionNames = null);

        /// <summary>Adds the <paramref name="propertyChanged" /> to get informed on
        /// changes for the <paramref name="propertyNames" /> 
        /// and / or 
        /// state changes and it's executable actions for the <paramref name="actionNames" />
        /// of a Appliance (as a instance of the <typeparamref name="TApplianceModel" />), identified by the uniqueDeviceIdentifier.
        /// The <see cref="Appliance"/> will be created, if it does not already exists.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The callback that should be invoked.</param>
        /// <param name="actionNames">The <see cref="Appliance"/> will be watched for the <paramref name="actionNames" /></param>
        /// <param name="propertyNames">The <see cref="Appliance"/> will be watched for the <paramref name="propertyNames" /></param>
        /// <returns>an instance of the requested Appliance (determined by the <typeparamref name="TApplianceModel"/>)</returns>
        Appliance Observe<TApplianceModel>(string identifier, PropertyChangedEventHandler propertyChanged, HashSet<PropertyName> propertyNames = null, HashSet<ActionName> actionNames = null) where TApplianceModel : ApplianceModel;

        /// <summary>Checks whether the <paramref name="propertyChanged" /> is observing the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The observer.</param>
        /// <returns>A state, indicating whether the <paramref name="propertyChanged" /> is an observer of the Appliance identified by the uniqueDeviceIdentifier.</returns>
        bool IsObserved(string identifier, PropertyChangedEventHandler propertyChanged);

        /// <summary>Removes the <paramref name="propertyChanged" /> as observer of the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyChanged">The observer that should be removed.</param>
        void RemoveObserver(string identifier, PropertyChangedEventHandler propertyChanged);

        /// <summary>Removes all observers.</summary>
        void RemoveAllObserver();

        #endregion Observe & IsObserved & RemoveObserver & RemoveAllObserver

        #region IsExecutable

        /// <summary>Checks if the Appliance identified by the uniqueDeviceIdentifier is executable for the ActionName.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="actionName">The action to check for.</param>
        bool IsExecutable(string identifier, ActionName actionName);

        /// <summary>Checks if the Appliance identified by the uniqueDeviceIdentifier is executable for the PropertyName.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyName">The property to check for.</param>
        bool IsExecutable(string identifier, PropertyName propertyName);
        #endregion IsExecutable

        #region Executable
        /// <summary>Executes an action on the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="actionName">The identifier of the action to execute.</param>
        /// <param name="setValue">the value, need for the selected action</param>
        System.Threading.Tasks.Task ExecuteActionAsync(string identifier, ActionName actionName, object setValue);

        /// <summary>Executes an action on the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="actionName">The identifier of the action to execute.</param>
        /// <param name="parameters">Optional parameters</param>
        System.Threading.Tasks.Task ExecuteActionAsync(string identifier, ActionName actionName, Dictionary<ParameterName, object> parameters);

        /// <summary>Executes an action on the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyName">The identifier of the property to execute.</param>
        /// <param name="parameters">Optional parameters</param>
        System.Threading.Tasks.Task ExecuteActionAsync(string identifier, PropertyName propertyName, Dictionary<ParameterName, object> parameters);

        /// <summary>Writes a property on the Appliance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        /// <param name="propertyType">The type of the property to write.</param>
        /// <param name="parameters">Optional parameters</param>
        System.Threading.Tasks.Task ExecuteWriteAsync(string identifier, AppliancePropertyType propertyType, Dictionary<ParameterName, object> parameters);
        #endregion

        #region GetAppliance

        /// <summary>Gets the Appliance instance identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        NullableAppliance GetAppliance(string identifier);

        /// <summary>Gets a instance, of the requested Appliance (determined by the <typeparamref name="TApplianceModel"/>), identified by the uniqueDeviceIdentifier.</summary>
        /// <param name="identifier">The uniqueDeviceIdentifier of the target device.</param>
        TApplianceModel GetApplianceModel<TApplianceModel>(string identifier) where TApplianceModel : ApplianceModel;

        #endregion GetAppliance
    }
}
