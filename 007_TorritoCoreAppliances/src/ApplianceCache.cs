/*
 * Holds one Appliance per identifier in an observable dictionary and keeps each appliance's
 * evaluated properties and actions, their histories and its typed models in step. Callers create
 * an appliance with CreateOrGetAppliance first. Every update method looks the identifier up
 * through GetAppliance and does nothing when the identifier is unknown. A property or action
 * update first pushes the value into each ApplianceModel by reflection, matching model properties
 * by their appliance attribute. It then replaces the current evaluated entry when allowed, appends
 * to a history list and finally raises PropertyChanged on the appliance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Appliances.Extensions;
using Torrito.Core.DomainMapping;
using Torrito.Logging;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Structures;
using Torrito.Core.Appliances.Model.Appliances;

namespace Torrito.Core.Appliances
{
    internal class ApplianceCache : IApplianceCache
    {
        /// <summary>
        /// Keyed by appliance identifier. The getter below hands out this same instance, so outside
        /// code can add or remove entries directly.
        /// </summary>
        private readonly ObservableDictionary<string, Appliance> _appliances = new ObservableDictionary<string, Appliance>();

        public ObservableDictionary<string, Appliance> Appliances { get { return _appliances; } }

        /// <summary>
        /// Applies a value obtained by a read. Visibility comes from the caller's domainProperty,
        /// but writability is inherited from the current evaluated entry, or false if there is
        /// none, so a read alone can never make a property writable. Example: the entry is writable
        /// and a visible read arrives, so the new entry is visible and writable. If the read is not
        /// visible, the old entry stays current, but the models, the history and the change event
        /// are still updated.
        /// </summary>
        public void AddOrUpdateProperty(string identifier, PropertyName propertyName, IDomainProperty domainProperty, Read read)
        {
            Appliance appliance;
            if (GetAppliance(identifier).TryGetAppliance(out appliance))
            {
                // A null value throws only for a known identifier; for an unknown one the call has
                // already skipped everything.
                if (domainProperty == null)
                    throw new ArgumentException($"{nameof(Read)}: {propertyName} | could not be added or updated");

                if (appliance.EvaluatedProperties.ContainsKey(propertyName))
                    domainProperty.IsWritable = appliance.EvaluatedProperties[propertyName].IsWritable;
                else
                {
                    domainProperty.IsWritable = false;
                }

                // Models receive the value even when it is not visible; the visibility flag
                // travels with it.
                foreach (var applianceModel in appliance.Models.Values)
                {
                    UpdatePropertyInModel(applianceModel, propertyName, domainProperty);
                }

                // Only a visible read replaces the current entry. The assignment locks the
                // appliance object, the same lock AddOrUpdateAction takes around EvaluatedActions.
                if (domainProperty.IsVisible)
                    lock (appliance)
                        appliance.EvaluatedProperties[propertyName] = domainProperty;

                // History keeps every read of the current evaluation run for the name, duplicates
                // included, in arrival order.
                if (appliance.AllEvaluatedReadProperties.ContainsKey(propertyName))
                    appliance.AllEvaluatedReadProperties[propertyName].Add(new ReadValueContainer { read = read, domainProperty = domainProperty });
                else
                    appliance.AllEvaluatedReadProperties[propertyName] = new List<ReadValueContainer> { new ReadValueContainer { read = read, domainProperty = domainProperty } };

                // The event is named after the appliance property type, not the PropertyName, so
                // listeners must match on that string.
                appliance.OnPropertyChanged(propertyName.ToAppliancePropertyType().ToString());
            }
        }

        /// <summary>
        /// Mirrors the read overload with the roles swapped: visibility is inherited from the
        /// current entry (false if none), writability comes from the caller, only writable values
        /// become current, and history goes to AllEvaluatedWriteProperties. Example: a writable
        /// write for a property never read before becomes current but invisible.
        /// </summary>
        public void AddOrUpdateProperty(string identifier, PropertyName propertyName, IDomainProperty domainProperty, Write write)
        {
            Appliance appliance;
            if (GetAppliance(identifier).TryGetAppliance(out appliance))
            {
                if (domainProperty == null)
                    throw new ArgumentException($"{nameof(Write)}: {propertyName} | could not be added or updated");

                if (appliance.EvaluatedProperties.ContainsKey(propertyName))
                    domainProperty.IsVisible = appliance.EvaluatedProperties[propertyName].IsVisible;
                else
                {
                    domainProperty.IsVisible = false;
                }

                foreach (var applianceModel in appliance.Models.Values)
                {
                    UpdatePropertyInModel(applianceModel, propertyName, domainProperty);
                }

                if (domainProperty.IsWritable)
                    lock (appliance)
                        appliance.EvaluatedProperties[propertyName] = domainProperty;

                // Every write is appended here, including those that did not become current.
                if (appliance.AllEvaluatedWriteProperties.ContainsKey(propertyName))
                    appliance.AllEvaluatedWriteProperties[propertyName].Add(new WriteValueContainer { write = write, domainProperty = domainProperty });
                else
                    appliance.AllEvaluatedWriteProperties[propertyName] = new List<WriteValueContainer> { new WriteValueContainer { write = write, domainProperty = domainProperty } };

                appliance.OnPropertyChanged(propertyName.ToAppliancePropertyType().ToString());
            }
        }

        /// <summary>
        /// The null-conditional chain and the comparison with true turn an unknown identifier, a
        /// missing action map or a missing action into false.
        /// </summary>
        public bool HasEvaluatedAction(string identifier, ActionName actionName)
        {
            return GetAppliance(identifier).Appliance?.EvaluatedActions?.ContainsKey(actionName) == true;
        }

        /// <summary>
        /// Returns null rather than throwing when the appliance or the action is absent.
        /// </summary>
        public IDomainProperty GetEvaluatedAction(string identifier, ActionName actionName)
        {
            Appliance appliance;
            if (GetAppliance(identifier).TryGetAppliance(out appliance) &&
                appliance.EvaluatedActions.TryGetValue(actionName, out IDomainProperty action))
                return action;

            return null;
        }

        /// <summary>
        /// Builds a fresh boolean domain property whose visibility and writability both follow
        /// isWriteable, so a non-writeable action is also hidden in the models. Once the appliance
        /// exists, write must be non-null because its RestActions are read. Null RestActions leave
        /// the new property's default in place.
        /// </summary>
        public void AddOrUpdateAction(string identifier, ActionName actionName, Write write, bool isWriteable)
        {
            Appliance appliance;
            if (GetAppliance(identifier).TryGetAppliance(out appliance))
            {
                var domainProperty = new DomainProperty<bool>
                {
                    IsWritable = isWriteable,
                    IsVisible = isWriteable
                };

                if (write.RestActions != null)
                    domainProperty.RestActions = write.RestActions;

                foreach (var applianceModel in appliance.Models.Values)
                {
                    UpdateActionInModel(applianceModel, actionName, domainProperty);
                }

                // Unlike properties, the action always replaces the current entry regardless of
                // writability. The screens copy the actions from their own threads, so the entry is
                // changed under the appliance's lock.
                lock (appliance)
                {
                    if (appliance.EvaluatedActions.ContainsKey(actionName))
                        appliance.EvaluatedActions[actionName] = domainProperty;
                    else
                        appliance.EvaluatedActions.Add(actionName, domainProperty);
                }

                // History keeps every action write in arrival order, like the property histories.
                if (appliance.AllEvaluatedActions.ContainsKey(actionName))
                    appliance.AllEvaluatedActions[actionName].Add(new WriteValueContainer { write = write, domainProperty = domainProperty });
                else
                    appliance.AllEvaluatedActions[actionName] = new List<WriteValueContainer> { new WriteValueContainer { write = write, domainProperty = domainProperty } };

                appliance.OnPropertyChanged(actionName.ToApplianceActionType().ToString());
            }
        }

        /// <summary>
        /// Checks only that the key is present.
        /// </summary>
        public bool HasAppliance(string identifier)
        {
            return Appliances.ContainsKey(identifier);
        }

        /// <summary>
        /// Returns the existing appliance when the identifier is known, ignoring deviceType; only a
        /// newly added appliance takes the given type. Lookup and add happen under one lock, so
        /// concurrent callers for the same identifier end up with the same instance.
        /// </summary>
        public Appliance CreateOrGetAppliance(string identifier, DeviceTypeEnum deviceType)
        {
            Appliance appliance;
            // The tabs of one appliance start observing it from their own threads at once.
            lock (Appliances)
            {
                if (GetAppliance(identifier).TryGetAppliance(out appliance))
                    return appliance;

                Appliances.Add(identifier, new Appliance(identifier, deviceType));

                return Appliances[identifier];
            }
        }

        /// <summary>
        /// Never returns null: an unknown identifier yields an empty NullableAppliance, which
        /// callers unwrap with TryGetAppliance or its Appliance property.
        /// </summary>
        public NullableAppliance GetAppliance(string identifier)
        {
            if (!Appliances.ContainsKey(identifier))
                return new NullableAppliance();

            return new NullableAppliance(Appliances[identifier]);
        }

        /// <summary>
        /// Removing an unknown identifier is a no-op.
        /// </summary>
        public void Remove(string identifier)
        {
            if (Appliances.ContainsKey(identifier))
            {
                Appliances.Remove(identifier);
            }
        }

        /// <summary>
        /// Writes the value into every writable model property whose AppliancePropertyAttribute
        /// names the same appliance property type, so several model properties may receive it. Each
        /// match gets a new instance of its declared type, filled by member name and then assigned.
        /// The existing object is not changed, so a reference held elsewhere keeps the old values.
        /// </summary>
        private void UpdatePropertyInModel(ApplianceModel model, PropertyName propertyName, IDomainProperty domainProperty)
        {
            if (model == null)
                return;

            foreach (var property in model.GetType().GetRuntimeProperties())
            {
                if (!property.CanWrite)
                    continue;

                foreach (var attribute in property.GetCustomAttributes<AppliancePropertyAttribute>())
                {
                    if (attribute != null && attribute.AppliancePropertyType == propertyName.ToAppliancePropertyType())
                    {
                        try
                        {
                            var value = domainProperty.GetDomainValue();
                            var factor = domainProperty.GetFactor();
                            decimal factorizedValue;

                            // The value is formatted to a string, parsed as a decimal with the
                            // current culture and then scaled by the factor. Example: value 215
                            // with factor 0.1 gives 21.5. A value that does not parse gives zero
                            // instead of failing.
                            if (decimal.TryParse(string.Format("{0}", value), out decimal intValue))
                            {
                                factorizedValue = intValue * factor;
                            }
                            else
                            {
                                factorizedValue = decimal.Zero;
                            }

                            // The model property type needs a public parameterless constructor.
                            var modelProperty = Activator.CreateInstance(property.PropertyType);
                            // Each model property type must expose all seven named members. A
                            // missing member comes back null, and its CanWrite check below throws
                            // a NullReferenceException that neither catch handles.
                            var valueProperty = modelProperty.GetType().GetRuntimeProperty("Value");
                            var factorizedValueProperty = modelProperty.GetType().GetRuntimeProperty("FactorizedValue");
                            var isVisibleProperty = modelProperty.GetType().GetRuntimeProperty("IsVisible");
                            var isWritableProperty = modelProperty.GetType().GetRuntimeProperty("IsWritable");
                            var localizationKeyProperty = modelProperty.GetType().GetRuntimeProperty("LocalizationKey");
                            var labelLocalizationKeyProperty = modelProperty.GetType().GetRuntimeProperty("LabelLocalizationKey");
                            var possibleValuesLocalizationKeysProperty = modelProperty.GetType().GetRuntimeProperty("PossibleValuesLocalizationKeys");

                            if (valueProperty.CanWrite)
                            {
                                // Enum-typed values are converted from their raw number with
                                // Enum.ToObject, which needs an integral or enum value. Other
                                // types go through Convert.ChangeType, where a non-convertible
                                // value throws InvalidCastException and is logged below.
                                if (valueProperty.PropertyType.GetTypeInfo().IsEnum)
                                {
                                    var enumValue = Enum.ToObject(valueProperty.PropertyType, value);
                                    valueProperty.SetValue(modelProperty, enumValue);
                                }
                                else
                                {
                                    var convertedValue = Convert.ChangeType(value, valueProperty.PropertyType);
                                    valueProperty.SetValue(modelProperty, convertedValue);
                                }
                            }

                            if (factorizedValueProperty.CanWrite)
                                factorizedValueProperty.SetValue(modelProperty, factorizedValue);

                            // These are the flags already adjusted by AddOrUpdateProperty, not the
                            // raw ones the caller passed in.
                            if (isVisibleProperty.CanWrite)
                                isVisibleProperty.SetValue(modelProperty, domainProperty.IsVisible);

                            if (isWritableProperty.CanWrite)
                                isWritableProperty.SetValue(modelProperty, domainProperty.IsWritable);

                            if (localizationKeyProperty.CanWrite)
                                localizationKeyProperty.SetValue(modelProperty, domainProperty.LocalizationKey);

                            if (labelLocalizationKeyProperty.CanWrite)
                                labelLocalizationKeyProperty.SetValue(modelProperty, domainProperty.LabelLocalizationKey);

                            if (possibleValuesLocalizationKeysProperty.CanWrite)
                            {
                                // The possible-values map is read from the domain property's
                                // runtime type, so that type must also declare
                                // PossibleValuesLocalizationKeys. A null map leaves the model's
                                // default.
                                var domainPropertyPossibleValuesLocalizationKeysProperty = domainProperty.GetType().GetRuntimeProperty("PossibleValuesLocalizationKeys");

                                if (domainPropertyPossibleValuesLocalizationKeysProperty.CanRead)
                                {
                                    var localizationKeysPossibleValues = domainPropertyPossibleValuesLocalizationKeysProperty.GetValue(domainProperty);
                                    if (localizationKeysPossibleValues != null)
                                    {
                                        //create a converted value for iteration in foreach loop
                                        if (valueProperty.PropertyType.GetTypeInfo().IsEnum)
                                        {
                                            // Keys are rebuilt as members of the model's enum; for
                                            // example, raw key 2 becomes the member with value 2.
                                            // They go into a new dictionary of the model's
                                            // declared type, which must implement IDictionary.
                                            var convertedLocalizationKeysPossibleValues = Activator.CreateInstance(possibleValuesLocalizationKeysProperty.PropertyType);
                                            foreach (System.Collections.DictionaryEntry keyValuePair in (System.Collections.IDictionary)localizationKeysPossibleValues)
                                            {
                                                var enumValue = Enum.ToObject(valueProperty.PropertyType, keyValuePair.Key);
                                                ((System.Collections.IDictionary)convertedLocalizationKeysPossibleValues).Add(enumValue, keyValuePair.Value);
                                            }

                                            possibleValuesLocalizationKeysProperty.SetValue(modelProperty, convertedLocalizationKeysPossibleValues);
                                        }
                                        else
                                        {
                                            // Non-enum values share the domain property's
                                            // dictionary object itself with the model.
                                            possibleValuesLocalizationKeysProperty.SetValue(modelProperty, localizationKeysPossibleValues);
                                        }
                                    }
                                }
                            }

                            // Assignment is the last step, so a failure above leaves the model's
                            // previous value in place.
                            property.SetValue(model, modelProperty, null);
                        }
                        catch (KeyNotFoundException e)
                        {
                            LogService.Instance.Warning("AppliancesConnections", e.Message);
                        }
                        catch (InvalidCastException e)
                        {
                            LogService.Instance.Error("AppliancesConnections", e.Message);
                        }
                        // Only the first matching attribute of a property is applied.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same reflection pattern as UpdatePropertyInModel for actions. A matching model
        /// property gets a new instance carrying the attribute's action type, the visibility and
        /// the localization key, so its type must expose those three members.
        /// </summary>
        private void UpdateActionInModel(ApplianceModel model, ActionName actionName, IDomainProperty domainProperty)
        {
            if (model == null)
                return;

            foreach (var property in model.GetType().GetRuntimeProperties())
            {
                if (!property.CanWrite)
                    continue;

                foreach (var attribute in property.GetCustomAttributes<ApplianceActionAttribute>())
                {
                    if (attribute != null && attribute.ApplianceActionType == actionName.ToApplianceActionType())
                    {
                        try
                        {
                            var value = domainProperty.GetDomainValue();

                            var modelProperty = Activator.CreateInstance(property.PropertyType);
                            var applianceActionTypeProperty = modelProperty.GetType().GetRuntimeProperty("ApplianceActionType");
                            var isVisibleProperty = modelProperty.GetType().GetRuntimeProperty("IsVisible");
                            var localizationKeyProperty = modelProperty.GetType().GetRuntimeProperty("LocalizationKey");

                            if (applianceActionTypeProperty.CanWrite)
                                applianceActionTypeProperty.SetValue(modelProperty, attribute.ApplianceActionType);

                            if (isVisibleProperty.CanWrite)
                                isVisibleProperty.SetValue(modelProperty, domainProperty.IsVisible);

                            if (localizationKeyProperty.CanWrite)
                                localizationKeyProperty.SetValue(modelProperty, domainProperty.LocalizationKey);

                            property.SetValue(model, modelProperty, null);
                        }
                        catch (KeyNotFoundException e)
                        {
                            LogService.Instance.Warning("AppliancesConnections", e.Message);
                        }
                        catch (InvalidCastException e)
                        {
                            LogService.Instance.Error("AppliancesConnections", e.Message);
                        }
                        break;
                    }
                }
            }
        }
    }
}
