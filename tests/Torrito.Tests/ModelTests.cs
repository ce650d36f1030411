/*
 * Unit tests that build device, program-selection and recipe domain objects directly and check
 * what their extension methods and properties derive from them. The device tests cover the
 * ordering state, the mobile-control checks and the visible fields of a running or controllable
 * appliance. The selection tests cover the copy constructor, the writable mask and the scaling and
 * conversion of property values. The recipe tests cover how each constructor rejects bad arguments
 * by wrapping the failure in a DomainModelCreationException typed by the model. The purchase-list
 * test covers how a BLS key picks a grocery group.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Model.ProgrammSelection;
using Xunit;

namespace Torrito.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Builds a Device with only a device type and a state set. Mobile control defaults to
        /// Enabled, so tests pass it only for the disabled case. Each call returns a new instance
        /// that tests then mutate freely, for example turning it into a dryer.
        /// </summary>
        private static Device Dishwasher(StatusEnum status, MobileControl mobileControl = MobileControl.Enabled) => new Device
        {
            DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.Dishwasher },
            DeviceState = new DeviceState { Status = status, MobileControl = mobileControl }
        };

        [Fact]
        public void DeviceState_GivesOrderAndMobileControl()
        {
            // END_PROGRAMMED is expected to order as END and plain ON as STANDBY.
            Assert.Equal(DeviceStateOrderEnum.END, Dishwasher(StatusEnum.END_PROGRAMMED).GetDeviceStateAsOrderEnum());
            Assert.Equal(DeviceStateOrderEnum.STANDBY, Dishwasher(StatusEnum.ON).GetDeviceStateAsOrderEnum());
            // With SignalInfo set, even a FAILURE status is expected to order as INFO, so the
            // signal flag decides before the failure status does.
            var signalled = Dishwasher(StatusEnum.FAILURE);
            signalled.DeviceState.SignalInfo = true;
            Assert.Equal(DeviceStateOrderEnum.INFO, signalled.GetDeviceStateAsOrderEnum());

            Assert.True(Dishwasher(StatusEnum.ON).IsMobileControlOn());
            Assert.False(Dishwasher(StatusEnum.ON, MobileControl.Disabled).IsMobileControlOn());
            // Mobile control is enabled here, yet a RUNNING appliance must report it off, so the
            // status takes part in the check.
            Assert.False(Dishwasher(StatusEnum.RUNNING).IsMobileControlOn());

            // The nested initializers assign into the State and IsMobileControlOn objects the
            // constructor already made; without those instances this line would throw a
            // NullReferenceException.
            var details = new DeviceDetails { State = { Value = StatusEnum.PROGRAMMED }, IsMobileControlOn = { IsVisible = true } };
            Assert.True(details.IsMobileControllable());
            details.State.Value = StatusEnum.RUNNING;
            Assert.False(details.IsMobileControllable());

            // Reuses the dishwasher builder and then swaps the type and protocol, so only those
            // two values drive HasMobileControl here.
            var dryer = Dishwasher(StatusEnum.ON);
            dryer.DeviceIdentification.DeviceType = DeviceTypeEnum.Semi_Professional_TumbleDryer;
            dryer.DeviceIdentification.ProtocolVersion = ProtocolVersionEnum.DOP2_HDR;
            Assert.True(dryer.HasMobileControl());
        }

        [Fact]
        public void VisibleFields_ARunningDryerWithItsForecastAndARunningDishwasherShowTheirTimes()
        {
            // A running dryer whose energy forecast is visible is expected to list the start and
            // end time.
            var dryer = new TumbleDryer { State = { Value = StatusEnum.RUNNING }, EcoFeedBackEnegeryForeCast = { IsVisible = true } };
            Assert.Contains(Field.StartEndTime, dryer.GetVisibleFields());

            var dishwasher = new DishWasher { State = { Value = StatusEnum.RUNNING } };
            Assert.Contains(Field.Duration, dishwasher.GetVisibleFields());

            // Mobile control on, with eco start visible: the start options are listed once.
            var mobile = new DishWasher { State = { Value = StatusEnum.ON }, IsMobileControlOn = { IsVisible = true }, EcoStartAvailable = { IsVisible = true } };
            // Assert.Single with a value counts equal items, so StartOptions must appear exactly
            // once even though both mobile control and eco start could add it.
            Assert.Single(mobile.GetVisibleFields(), Field.StartOptions);
        }

        [Fact]
        public void ProgramSelection_TemperatureAndSpinningSpeedOptions()
        {
            var selection = new WashingMachineProgrammSelection();
            selection.SpinningSpeed.Value = ProtocolWashingMachine.SpinningSpeed._1400U_MIN;
            selection.Temperature.Value = ProtocolWashingMachine.Temperature._40_DEG;
            // The copy keeps the spinning speed value and shares the very same Temperature object
            // (Assert.Same), so later writes through either selection reach both.
            var copy = new WashingMachineProgrammSelection(selection);
            // The enum's underlying value is checked as 1400, which matches the name of the member
            // that was set.
            Assert.Equal(1400, (int)copy.SpinningSpeed.Value);
            Assert.Same(selection.Temperature, copy.Temperature);
            Assert.False(copy.FillingLevelSet);

            // request mask 9 = visible and writable, 8 = visible only
            Assert.True(new DomainProperty<int>(9, 5).IsWritable);
            Assert.False(new DomainProperty<int>(8, 5).IsWritable);

            // FactorizedValue scales Value by Factor: 25 × 0.1 gives 2.5. Setting PossibleValues
            // through the non-generic interface takes objects, and the string "30.5" and the int
            // 40 come back as the decimals 30.5 and 40.
            var temperature = new DomainProperty<decimal> { Factor = 0.1m, Value = 25 };
            ((IDomainProperty)temperature).PossibleValues = new List<object> { "30.5", 40 };
            Assert.Equal(new List<decimal> { 30.5m, 40m }, temperature.PossibleValues);
            Assert.Equal(2.5m, temperature.FactorizedValue);
            // A value that is not numeric yields 0 rather than an exception.
            Assert.Equal(0m, new DomainProperty<string> { Value = "n/a" }.FactorizedValue);
        }

        [Fact]
        public void RecipeModel_RejectsBadData()
        {
            var name = new PluralForms("egg");
            // Every bad argument set must surface as DomainModelCreationException typed by the
            // model being built, here a blank first argument.
            Assert.Throws<DomainModelCreationException<CommonTag>>(() => new CommonTag(" ", "n", null, null, null, "c", null, null));
            Assert.Throws<DomainModelCreationException<Grocery>>(() => new Grocery("g1", null, null, null));
            Assert.Throws<DomainModelCreationException<Servings>>(() => new Servings(true, null, 2, null));
            var grocery = new Grocery("g1", null, name, null);
            // The quantity 2 is above its upper bound of 1, and the wrapped inner exception is an
            // ArgumentException.
            var ex = Assert.Throws<DomainModelCreationException<Ingredient>>(() => new Ingredient("i1", grocery, 2, 1));
            Assert.IsType<ArgumentException>(ex.InnerException);
            // A zero quantity is rejected as well.
            Assert.Throws<DomainModelCreationException<Ingredient>>(() => new Ingredient("i1", grocery, 0));
            // A valid upper bound is kept and exposed as QuantityUpTo.
            Assert.Equal(2f, new Ingredient("i1", grocery, 1, 2).QuantityUpTo);
            // A Perfect match needs a result; with MatchType.None a null result is accepted and
            // kept.
            Assert.Throws<DomainModelCreationException<SearchResult<Grocery>>>(() => new SearchResult<Grocery>(null, MatchType.Perfect));
            Assert.Null(new SearchResult<Grocery>(null, MatchType.None).Result);
        }

        [Fact]
        public void PurchaseList_GroupsGroceriesByBlsKey()
        {
            var grocery = new Grocery("g1", null, new PluralForms("milk"), null);
            // Builds a one-off list item with the same grocery and quantity 1 and reads only its
            // category, so the BLS key alone is varied.
            PurchaseListGrocery.GroceryGroupCategory Category(string blsKey) =>
                new PurchaseListGrocery(blsKey, null, grocery, 1, null).GroceryCategory;

            Assert.Equal(PurchaseListGrocery.GroceryGroupCategory.Meat, Category("U010100"));
            Assert.Equal(PurchaseListGrocery.GroceryGroupCategory.Fish, Category("T100000"));
            Assert.Equal(PurchaseListGrocery.GroceryGroupCategory.Drinks, Category("N110000"));
            // A null key falls into Others, and the class's own CheckedKey maps to the Checked
            // group.
            Assert.Equal(PurchaseListGrocery.GroceryGroupCategory.Others, Category(null));
            Assert.Equal(PurchaseListGrocery.GroceryGroupCategory.Checked, Category(PurchaseListGrocery.CheckedKey));
        }
    }
}
