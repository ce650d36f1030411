/*
 * Wraps one REST client and one device into a single connection object that callers use to wake
 * the device, write appliance-specification values, read and set programs, build typed device
 * details and query product, accessory and tab data. Every member works on the Device and
 * RestClient fixed in the constructor, so one instance serves exactly one device. Program
 * operations pick a per-appliance protocol factory by the requested generic type or by the device
 * type, and create that factory fresh on each call around the shared client. Writes go either
 * through the shared ApplianceSpecificationWriter or through the obsolete REST-action path, which
 * formats and sends each action itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.IO.SpecificationWriter;
using Torrito.Core.CloudConnection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping.Selection;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Logging;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    ///     Represents the entry point to a connection towards a device (direct or via the cloud)
    /// </summary>
    public class CloudDeviceConnection : ICloudDeviceConnection
    {
        /// <summary>
        /// Created once in the constructor around the same RestClient and reused by both typed
        /// WriteAppSpecRequestAsync overloads; it receives the Device on each call instead of
        /// holding it.
        /// </summary>
        private ApplianceSpecificationWriter ApplianceSpecificationWriter { get; }

        /// <summary>
        ///     The RestClient is needed for Further communication.
        /// </summary>
        public IRestClient RestClient { get; }

        public Device Device { get; }

        /// <summary>
        /// Throws ArgumentNullException for a null client or device, so a constructed instance
        /// holds both.
        /// </summary>
        public CloudDeviceConnection(IRestClient restClient, Device device)
        {
            RestClient = restClient ?? throw new System.ArgumentNullException(nameof(restClient));
            Device = device ?? throw new System.ArgumentNullException(nameof(device));
            // The writer gets this connection's client, so writes use the same REST client as the
            // reads and program calls below.
            ApplianceSpecificationWriter = new ApplianceSpecificationWriter(restClient);
        }

        /// <summary>
        ///     Enables device for use. Most devices have to be woken up from sleep state or energy save mode to execute the first
        ///     action.
        /// </summary>
        [Obsolete("Use WakeUpAction instead.")]
        public async Task EnableApplianceAsync()
        {
            // The resource path comes from the fabrication number, e.g. number 000123 gives
            // "Devices/000123/State/", with the trailing slash included.
            var url = "Devices/" + Device.FabricationNumber + "/State/";
            // The payload is a fixed JSON string, so the same request body is sent on every call.
            var payLoad = "{\"DeviceAction\":2}";
            await RestClient.PutAsync(url, payLoad, Device);
        }

        /// <summary>
        /// This methods serializes the given data in torrito specific appspec format and sends the result to the device.
        /// The response is automatically parsed and filled in the result fields of the given values.
        /// </summary>
        /// <param name="property">The given property which the method shall write to the device</param>
        /// <param name="parameters">Parameters needed for the reading process</param>
        /// <returns>No data is returned. This method directly alters the given properties with the values read from the device</returns>
        public async Task WriteAppSpecRequestAsync(IDomainProperty property, Dictionary<ParameterName, object> parameters)
        {
            // Wraps the single property into a one-entry map so both overloads go through the same
            // writer batch call.
            await ApplianceSpecificationWriter.WriteAsync(Device,
                new Dictionary<IDomainProperty, Dictionary<ParameterName, object>>()
                { { property, parameters } });
        }

        /// <summary>
        /// Sends several properties in one writer call; each key carries its own parameter map, and
        /// because they are dictionary keys a property can appear only once per batch.
        /// </summary>
        public async Task WriteAppSpecRequestAsync(Dictionary<IDomainProperty, Dictionary<ParameterName, object>> writeValues)
        {
            await ApplianceSpecificationWriter.WriteAsync(Device, writeValues);
        }

        /// <summary>
        ///     This call can be used to serialize information and values into a appspec payload and send them to the cloud
        /// </summary>
        [Obsolete("New strategy has to be implemented with https://tracker.example/issues/browse/CORE-50")]
        public virtual async Task WriteAppSpecRequestAsync(List<Rest> restActions, object setValue)
        {
            // A null or empty action list is a no-op: nothing is logged and no request is sent.
            if (restActions == null || !restActions.Any())
            {
                return;
            }

            LogService.Instance.Debug(nameof(CloudDeviceConnection), $"Executing Rest Actions");
            // Any failure, including the unsupported-method exception below, is logged and
            // passed on to the caller, and actions after the failing one are not
            // sent.
            try
            {
                // Actions are sent one at a time in list order, each awaited before the next
                // starts.
                foreach (var restAction in restActions)
                {
                    // The same setValue is formatted into every action's payload, together with
                    // that action's own payload parameters.
                    var writeValue = AppSpecWriteFormatter.WriteRequest(restAction.Payload, restAction.PayloadParameters,
                        setValue);
                    // HttpMethod instances compare by method name, so only POST and PUT actions
                    // are dispatched here.
                    if (System.Net.Http.HttpMethod.Post == restAction.Method)
                    {
                        // Resource is appended directly after the fabrication number, so it has to
                        // carry its own leading separator, e.g. "/State" gives
                        // "Devices/<number>/State".
                        await RestClient.PostAsync("Devices/" + Device.FabricationNumber + restAction.Resource, writeValue,
                            Device);
                    }
                    else if (System.Net.Http.HttpMethod.Put == restAction.Method)
                    {
                        await RestClient.PutAsync("Devices/" + Device.FabricationNumber + restAction.Resource, writeValue,
                            Device);
                    }
                    else
                    {
                        // Any other method ends the loop; requests already sent for earlier
                        // actions stay sent.
                        throw new NotImplementedException("Write properties other than Post and Put are not supported");
                    }
                }
            }
            catch (Exception e)
            {
                // The full exception text is logged, and the bare throw passes the same exception
                // on with its original stack trace.
                LogService.Instance.Error(nameof(CloudDeviceConnection), $"Could not send AppSpec REST call {e}");
                throw;
            }
        }

        /// <summary>
        /// Dispatch is by exact type identity, so a subclass of one of the selection types matches
        /// no branch and reaches the exception. Each matched branch builds a new factory around the
        /// shared client.
        /// </summary>
        public virtual Task<T> GetProgrammAsync<T>() where T : IBaseProgrammSelection
        {
            if (typeof(T) == typeof(TumbleDryerProgrammSelection))
            {
                return new TumbleDryerProtocolFactory(RestClient).GetProgrammSelection(Device) as Task<T>;
            }
            if (typeof(T) == typeof(WashingMachineProgrammSelection))
            {
                return new WashingMachineProtocolFactory(RestClient).GetProgrammSelection(Device) as Task<T>;
            }
            if (typeof(T) == typeof(DishWasherProgrammSelection))
            {
                return new DishWasherProtocolFactory(RestClient).GetProgramSelection(Device) as Task<T>;
            }

            throw new NotImplementedException("Selectiontype is not implemented");
        }

        /// <summary>
        /// Each branch matches either the generic program-id type or the device's own type, checked
        /// in the order tumble dryer, washing machine, dishwasher; the first true condition wins,
        /// e.g. a semi-professional tumble dryer takes the tumble dryer branch whatever T is.
        /// </summary>
        public virtual Task<BaseProgrammSelection<T>> GetProgrammList<T>()
            where T : struct, IComparable
        {
            if (typeof(T) == typeof(TumbleDryerProgrammId) || Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Semi_Professional_TumbleDryer)
            {
                return new TumbleDryerProtocolFactory(RestClient).GetPossibleProgramms(Device) as
                        Task<BaseProgrammSelection<T>>;
            }
            if (typeof(T) == typeof(WashingMachineProgrammId) || Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Semi_Professional_WashingMachine)
            {
                return new WashingMachineProtocolFactory(RestClient).GetPossibleProgramms(Device) as
                        Task<BaseProgrammSelection<T>>;
            }
            if (typeof(T) == typeof(DishWasherProgrammId) || Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher)
            {
                return new DishWasherProtocolFactory(RestClient).GetPossibleProgramms(Device) as Task<BaseProgrammSelection<T>>;
            }

            throw new NotImplementedException($"Selectiontype {typeof(T)} is not implemented!");
        }

        /// <summary>
        /// Chooses the factory by device type alone and returns the possible values of the Programm
        /// property. Semi-professional device types are not listed here and reach the exception.
        /// </summary>
        public virtual async Task<List<long>> GetProgrammIdList()
        {
            if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher)
            {
                // The cast requires Programm to be a DomainProperty<long>; any other runtime type
                // throws InvalidCastException.
                return ((DomainProperty<long>)(await new DishWasherProtocolFactory(RestClient).GetPossibleProgramms(Device)).Programm).PossibleValues;
            }

            if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.TumbleDryer)
            {
                return ((DomainProperty<long>)(await new TumbleDryerProtocolFactory(RestClient).GetPossibleProgramms(Device)).Programm).PossibleValues;
            }

            if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.WashingMachine)
            {
                return ((DomainProperty<long>)(await new WashingMachineProtocolFactory(RestClient).GetPossibleProgramms(Device)).Programm).PossibleValues;
            }

            throw new NotImplementedException($"Selectiontype {Device.DeviceIdentification.DeviceType} is not implemented!");
        }

        /// <summary>
        /// Sets the programm parameters for the given retrieved BaseProgrammSelection<T> only Modes, Variants and programms are supported.
        /// </summary>
        /// <param name="currentSetting">The desired Programm parameters for the execution</param>
        /// <returns>true if the programm was run, otherwise false</returns>
        public virtual async Task<bool> SetProgrammAsync<T>(T currentSetting)
            where T : IBaseProgrammSelection
        {
            // Uses runtime is checks, so unlike GetProgrammAsync a subclass of a selection type
            // also matches. Every path that returns gives true; an unsupported type throws instead
            // of returning false.
            if (currentSetting is TumbleDryerProgrammSelection)
            {
                await new TumbleDryerProtocolFactory(RestClient).SetProgrammAsync(
                    Device, currentSetting as TumbleDryerProgrammSelection);
                return true;
            }
            if (currentSetting is WashingMachineProgrammSelection)
            {
                await new WashingMachineProtocolFactory(RestClient).SetProgrammAsync(
                    Device, currentSetting as WashingMachineProgrammSelection);
                return true;
            }
            if (currentSetting is DishWasherProgrammSelection)
            {
                await new DishWasherProtocolFactory(RestClient).SetProgrammAsync(
                    Device, currentSetting as DishWasherProgrammSelection);
                return true;
            }

            throw new NotImplementedException($"Selectiontype {typeof(T)} is not implemented!");
        }

        /// <summary>
        /// Builds typed details in three stages: read raw values, evaluate them into properties and
        /// actions, then map those onto a new K, first with the general details maps and then with
        /// the type-specific ones.
        /// </summary>
        public virtual async Task<K> GetExtendedDetailsAsync<K>()
            where K : DeviceDetails, new()
        {
            var values = new Dictionary<VariableName, IDomainProperty>();
            // Reads the device values through the AppSpecService singleton, handing it this
            // connection and null as the second argument.
            values = await AppSpecService.Instance.ReadDeviceValuesAsync(this, null);
            // The evaluator fills EvaluatedProperties and EvaluatedActions, which every mapping
            // pass below reads.
            var evaluator = new AppSpecProperties(RestClient, Device);
            evaluator.EvaluateProperties(values);

            // The new() constraint lets the method create the details object; members that no map
            // sets keep the values K's constructor gives them.
            var devDetails = new K();
            // The general maps run for every K, including types the switch below does not list.
            PropertyMapper.Map
                (evaluator.EvaluatedProperties, devDetails, AppSpecDomainMapperFactory.GetDeviceDetailsMapAction());
            PropertyMapper.Map
                (evaluator.EvaluatedActions, devDetails, AppSpecDomainMapperFactory.GetDeviceDetailsActionMapAction());

            // Each details type that a view model asks for gets its own properties and actions;
            // any other type keeps the general details mapped above.
            switch (typeof(K))
            {
#pragma warning disable S3363 // Convert your code to the pattern-matching syntax
                // Cases compare exact types, so a subclass of e.g. TumbleDryer gets only the
                // general maps; the as cast here cannot yield null because the case already proved
                // K is that type.
                case Type _ when typeof(K) == typeof(TumbleDryer):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as TumbleDryer,
                                AppSpecDomainMapperFactory.GetTumbleDryerMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as TumbleDryer,
                                AppSpecDomainMapperFactory.GetTumbleDryerActionMapAction());
                    break;
                case Type _ when typeof(K) == typeof(WashingMachine):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as WashingMachine,
                                AppSpecDomainMapperFactory.GetWashingMachinePropertyMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as WashingMachine,
                                AppSpecDomainMapperFactory.GetWashingMachineActionMapAction());
                    break;
                case Type _ when typeof(K) == typeof(DishWasher):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as DishWasher,
                                AppSpecDomainMapperFactory.GetDishWasherPropertyMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as DishWasher,
                                AppSpecDomainMapperFactory.GetDishWasherActionMapAction());
                    break;
                case Type _ when typeof(K) == typeof(WasherDryer):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as WasherDryer,
                                AppSpecDomainMapperFactory.GetWasherDryerPropertyMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as WasherDryer,
                                AppSpecDomainMapperFactory.GetWasherDryerActionMapAction());
                    break;
                case Type _ when typeof(K) == typeof(Oven):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as Oven,
                                AppSpecDomainMapperFactory.GetOvenPropertyMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as Oven,
                                AppSpecDomainMapperFactory.GetOvenActionMapAction());
                    break;
                // Hob, WineCooler and FridgeFreezer get only a property map; no actions are mapped
                // onto them.
                case Type _ when typeof(K) == typeof(Hob):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as Hob,
                                AppSpecDomainMapperFactory.GetHobPropertyMapAction());
                    break;
                case Type _ when typeof(K) == typeof(Hood):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as Hood,
                                AppSpecDomainMapperFactory.GetHoodPropertyMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as Hood,
                                AppSpecDomainMapperFactory.GetHoodActionMapAction());
                    break;
                case Type _ when typeof(K) == typeof(CoffeeMaker):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as CoffeeMaker,
                                AppSpecDomainMapperFactory.GetCoffeeMakerPropertyMapAction());
                    PropertyMapper.Map(evaluator.EvaluatedActions, devDetails as CoffeeMaker,
                                AppSpecDomainMapperFactory.GetCoffeeMakerActionMapAction());
                    break;
                case Type _ when typeof(K) == typeof(WineCooler):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as WineCooler,
                                AppSpecDomainMapperFactory.GetWineCoolerPropertyMapAction());
                    break;
                case Type _ when typeof(K) == typeof(FridgeFreezer):
                    PropertyMapper.Map(evaluator.EvaluatedProperties, devDetails as FridgeFreezer,
                                AppSpecDomainMapperFactory.GetFridgeFreezerPropertyMapAction());
                    break;
#pragma warning restore S3363 // Convert your code to the pattern-matching syntax
            }

            return devDetails;
        }

        /// <summary>
        /// Each product-related call creates a fresh FurtherCloudClient around the shared client;
        /// this is the only one that narrows the query by the device's fabrication number.
        /// </summary>
        public virtual async Task<List<ProductListItem>> GetProductListInformation()
        {
            return await new FurtherCloudClient(RestClient).GetProductList(Device.FabricationNumber);
        }

        /// <summary>
        /// No device data is passed here, so the result, keyed by string, is not scoped to this
        /// connection's device.
        /// </summary>
        public virtual async Task<Dictionary<string, List<ProductListItem>>> GetAllProductListInformation()
        {
            return await new FurtherCloudClient(RestClient).GetAllProductList();
        }

        /// <summary>
        /// Like GetAllProductListInformation, passes nothing from Device to the cloud client.
        /// </summary>
        public virtual async Task<Dictionary<ShopProductAccessTypeEnum, AcccessoryDTO>> GetAccessoryCount()
        {
            return await new FurtherCloudClient(RestClient).GetAccessoryCount();
        }

        public virtual async Task<FurtherCloudClient.TabCount> GetTabCount()
        {
            return await new FurtherCloudClient(RestClient).GetTabCount();
        }

        public virtual async Task<bool> SetTabCount(int newTabCount)
        {
            // Forwards the new count with a fixed second argument of 5; the bool comes straight
            // from the cloud client.
            return await new FurtherCloudClient(RestClient).SetTabCount(newTabCount, 5);
        }

        /// <summary>
        /// Only dishwashers get a door-open request; every other device type returns false without
        /// contacting the device, and true means the request was awaited without an exception.
        /// </summary>
        public virtual async Task<bool> OpenDoor()
        {
            if (Device == null)
            {
                throw new ArgumentException("Given Operation must contain a Device!");
            }
            if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher)
            {
                await new DishWasherProtocolFactory(RestClient).OpenDoor(Device);
                return true;
            }
            return false;
        }
    }
}
