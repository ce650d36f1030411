/*
 * Describes a store of appliances keyed by string identifier, exposed as an observable dictionary.
 * Properties and actions are added or updated per identifier; the property overloads differ only
 * by taking a Read or a Write, and actions also carry a writable flag. GetAppliance returns a
 * NullableAppliance rather than an Appliance.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Structures;

namespace Torrito.Core.Appliances
{
	public interface IApplianceCache
	{
		ObservableDictionary<string, Appliance> Appliances { get; }

		void AddOrUpdateProperty(string identifier, PropertyName propertyName, IDomainProperty domainProperty, Read read);
		void AddOrUpdateProperty(string identifier, PropertyName propertyName, IDomainProperty domainProperty, Write write);

		bool HasEvaluatedAction(string identifier, ActionName actionName);
		IDomainProperty GetEvaluatedAction(string identifier, ActionName actionName);

		void AddOrUpdateAction(string identifier, ActionName actionName, Write write, bool isWriteable);

		bool HasAppliance(string identifier);
		Appliance CreateOrGetAppliance(string identifier, DeviceTypeEnum deviceType);
		NullableAppliance GetAppliance(string identifier);

		void Remove(string identifier);
	}
}
