/*
 * Answers device queries from in-process mock factories in place of cloud calls, picking a factory
 * for each call either by the requested generic type or by the device's DeviceType. Every method
 * builds a new factory instance and hands it the Device held by the base class, so no factory
 * state carries over between calls. Some overrides still call the base implementation: when a user
 * start time is set, and for tab counts on devices that are not demo devices. A type or device
 * with no matching branch raises NotImplementedException.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection;
using static Torrito.Core.CloudConnection.FurtherCloudClient;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.DomainMapping.Mocks;
using Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks;
using Torrito.Core.DomainMapping.ProtocolClients.Factories.Order;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Core.Model.ProgrammSelection;
using System.Threading.Tasks;
using System.Collections.Generic;
using DishWasher = Torrito.Core.Model.Devices.DishWasher;
using System;
using Torrito.Core.Model.DataModels;

namespace Torrito.Core.DomainMapping {
    public class MockedCloudDeviceConnection : CloudDeviceConnection {
        /// <summary>
        /// Both arguments go straight to the base constructor; every override below reads the
        /// base's Device to choose a factory and to pass its FabricationNumber and the Device
        /// itself along.
        /// </summary>
        public MockedCloudDeviceConnection(IRestClient restClient, Device currentDevice) 
            : base(restClient, currentDevice) {
        }

        //Added for development and mocking purposes
        public override Task WriteAppSpecRequestAsync(List<Model.Devices.Rest> restActions, object setValue) {
            /* No need to implement for mock */
            return Task.FromResult(0);
        }

        /// <summary>
        /// The factory is chosen by an exact match on T, so a subclass of one of these selection
        /// types matches no branch and falls through to the exception.
        /// </summary>
        public override Task<T> GetProgrammAsync<T>() {
            if(typeof(T) == typeof(TumbleDryerProgrammSelection)) {
                var tumbleDryerMockFactory = new TumbleDryerMockFactory();
                // The detour through object lets the compiler accept the conversion to Task<T>.
                // Task<T> is not covariant, so the as cast succeeds only when the factory's task
                // is exactly a Task<T>; any other task type gives the caller null instead of an
                // exception.
                return (object)tumbleDryerMockFactory.GetProgrammSelection(Device.FabricationNumber, Device) as Task<T>;
            } else if(typeof(T) == typeof(DishWasherProgrammSelection)) {
                var dishwasherMockFactory = new DishWasherMockFactory();
                return (object)dishwasherMockFactory.GetProgrammSelection(Device.FabricationNumber, Device) as Task<T>;
            } else if(typeof(T) == typeof(WashingMachineProgrammSelection)) {
                var washingMachineFactory = new WashingMachineMockFactory();
                return (object)washingMachineFactory.GetProgramSelection(Device.FabricationNumber, Device) as Task<T>;
            }
            throw new NotImplementedException($"Selectiontype {typeof(T)} is not implemented!");
        }

        /// <summary>
        /// The branch is chosen by the device's type, not by T. T only decides the cast target, so
        /// a T that does not fit the factory's task type yields null.
        /// </summary>
        public override Task<BaseProgrammSelection<T>> GetProgrammList<T>() {
            if(Device.DeviceIdentification.DeviceType == DeviceTypeEnum.TumbleDryer) {
                var tumbleDryerMockFactory = new TumbleDryerMockFactory();
                return (object)tumbleDryerMockFactory.GetProgrammList(Device) as Task<BaseProgrammSelection<T>>;
            } else if(Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher) {
                var dishwasherMockFactory = new DishWasherMockFactory();
                return (object)dishwasherMockFactory.GetProgrammList(Device) as Task<BaseProgrammSelection<T>>;
            } else if(Device.DeviceIdentification.DeviceType == DeviceTypeEnum.WashingMachine) {
                var washingMachineFactory = new WashingMachineMockFactory();
                return (object)washingMachineFactory.GetProgramList(Device) as Task<BaseProgrammSelection<T>>;
            }
            throw new NotImplementedException($"DeviceType {Device.DeviceIdentification.DeviceType} is not implemented!");
        }

        /// <summary>
        /// Only the dishwasher factory is given the Device. The dryer and washing machine lists are
        /// built without it.
        /// </summary>
        public override Task<List<ProductListItem>> GetProductListInformation() {
            if(Device.DeviceIdentification.DeviceType == DeviceTypeEnum.TumbleDryer) {
                var tumbleDryerMockFactory = new TumbleDryerMockFactory();
                return tumbleDryerMockFactory.GetProductList();
            } else if(Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher) {
                var dishwasherMockFactory = new DishWasherMockFactory();
                return dishwasherMockFactory.GetProductList(Device);
            } else if(Device.DeviceIdentification.DeviceType == DeviceTypeEnum.WashingMachine) {
                var washingMachineFactory = new WashingMachineMockFactory();
                return washingMachineFactory.GetProductList();
            }
            // Reached for every other device type, including types such as Oven or Hob that do
            // have detail mocks further down.
            throw new NotImplementedException($"ProductList for DeviceType or DeviceType itself {Device.DeviceIdentification.DeviceType} is not implemented or has no Products!");
        }

        /// <summary>
        /// Device type plays no part here: all product lists and the accessory count below come
        /// from a fresh ConsumableMockFactory.
        /// </summary>
        public override Task<Dictionary<string, List<ProductListItem>>> GetAllProductListInformation() {
            var washingSupplyMockFactory = new ConsumableMockFactory();
            return washingSupplyMockFactory.GetAllProductListInformation();
        }

        public override Task<Dictionary<ShopProductAccessTypeEnum, AcccessoryDTO>> GetAccessoryCount() {
            var consumableMockFactory = new ConsumableMockFactory();
            return consumableMockFactory.GetAccessoryCount();
        }

        /// <summary>
        /// Unlike GetProgrammAsync, this uses is checks, so subclasses of these selection types
        /// also match. Every handled branch returns true once the factory call finishes.
        /// </summary>
        public async override Task<bool> SetProgrammAsync<T>(T currentSetting) {
            if(currentSetting is TumbleDryerProgrammSelection) {
                var userSettings = (currentSetting) as TumbleDryerProgrammSelection;
                var tumbleDryerMockFactory = new TumbleDryerMockFactory();
                await tumbleDryerMockFactory.SetProgrammAsync(userSettings, Device.FabricationNumber, Device);
                return true;
            } else if(currentSetting is DishWasherProgrammSelection) {
                var userSettings = (currentSetting) as DishWasherProgrammSelection;

                // With a user-set start time, the base implementation runs first and then the mock
                // factory runs too. The base's bool result is discarded; if it throws, the mock
                // update is skipped and the exception reaches the caller.
                if(userSettings.StartTime.HasUserValue) {
                    await base.SetProgrammAsync(currentSetting);
                }
                var dishwasherMockFactory = new DishWasherMockFactory();
                await dishwasherMockFactory.SetProgrammAsync(userSettings, Device.FabricationNumber, Device);
                return true;
            } else if(currentSetting is WashingMachineProgrammSelection && Device is MockedDevice) {
                // Reached only when Device is a MockedDevice. A washing-machine selection on any
                // other device falls through to the exception.
                var userSettings = (currentSetting) as WashingMachineProgrammSelection;

                if(userSettings.StartTime.HasUserValue) {
                    await base.SetProgrammAsync(currentSetting);
                }
                var washingMachineFactory = new WashingMachineMockFactory();
                await washingMachineFactory.SetProgramAsync(userSettings, Device.FabricationNumber, Device);
                return true;
            }
            // Dryer and dishwasher selections are handled for any Device, so this is hit by other
            // selection types and by washing-machine selections on devices that are not
            // MockedDevice.
            throw new NotImplementedException($"Selection type {typeof(T)} is not implemented!");
        }

        /// <summary>
        /// Only a DemoDevice that is a dishwasher gets the fixed count "5". Every other device,
        /// demo or not, is answered by the base implementation.
        /// </summary>
        public async override Task<TabCount> GetTabCount() {
            if (Device is DemoDevice && Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher) {
                return new TabCount { tabCount = "5" };
            }
            return await base.GetTabCount();
        }

        /// <summary>
        /// Any DemoDevice reports success without storing newTabCount, so a later GetTabCount on a
        /// demo dishwasher still returns "5".
        /// </summary>
        public override Task<bool> SetTabCount(int newTabCount) {
            if (Device is DemoDevice) {
                return Task.FromResult(true);
            }

            return base.SetTabCount(newTabCount);
        }

        /// <summary>
        /// Here await binds before as, so the awaited result object is cast to K and becomes null
        /// when it is not a K. Two branches accept both a model type and a protocol type and send
        /// each pair to one factory call.
        /// </summary>
        public override async Task<K> GetExtendedDetailsAsync<K>() {
            if (typeof(K) == typeof(TumbleDryer) || typeof(K) == typeof(ProtocolTumbleDryer)) {
                var tumbleDryerMockFactory = new TumbleDryerMockFactory();
                return await tumbleDryerMockFactory.GetTumbleDryerDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(WashingMachine)) {
                var washingMachineFactory = new WashingMachineMockFactory();
                return await washingMachineFactory.GetWashingMachineDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(WasherDryer)) {
                var wasDryerMockFactory = new WasherDryerMockFactory();
                return await wasDryerMockFactory.GetMockedWasherDryerDeviceDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(DishWasher) || typeof(K) == typeof(ProtocolDishWasher)) {
                var dishwasherMockFactory = new DishWasherMockFactory();
                return await dishwasherMockFactory.GetDishwasherDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(CoffeeMaker)) {
                var coffeeMakerMockFactory = new CoffeeMakerMockFactory();
                return await coffeeMakerMockFactory.GetCoffeeMakerDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(Oven)) {
                var ovenMockFactory = new OvenMockFactory();
                return await ovenMockFactory.GetOvenDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(Hood)) {
                var hoodMockFactory = new HoodMockFactory();
                return await hoodMockFactory.GetDeviceDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(Hob)) {
                var hobsMockFactory = new HobsMockFactory();
                return await hobsMockFactory.GetHobDetails(Device.FabricationNumber, Device) as K;
            } else if(typeof(K) == typeof(WineCooler)) {
                var wineCoolerMockFactory = new WineCoolerMockFactory();
                return await wineCoolerMockFactory.GetWineCoolerDetails(Device.FabricationNumber, Device) as K;
            } else if (typeof(K) == typeof(FridgeFreezer)) {
                var fridgeMockFactory = new FridgeFreezerMockFactory();
                return await fridgeMockFactory.GetFridgeFreezerDetails(Device.FabricationNumber, Device) as K;
            }

            // Device types with no branch above end here. For a WasherDryer, only this method has
            // a mock; the program and product methods above have no washer-dryer branch.
            throw new NotImplementedException($"Device type {typeof(K)} is not implemented!");
        }
    }
}
