/*
 * Tests for the user account module. One theory checks that password validation reports the rule a
 * password breaks by comparing the error with the localized text for the expected key. One fact
 * checks that the user form view model stores and reads values by field name, and that the
 * addresses view model raises change notifications.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.UserAccount.Helpers.Validation;
using Torrito.UserAccount.Services;
using Torrito.UserAccount.ViewModels;
using Xunit;

namespace Torrito.Tests
{
    public class UserAccountTests
    {
        /// <summary>
        /// A null key marks a password that must pass; every other row expects exactly the error
        /// for its key.
        /// </summary>
        [Theory]
        [InlineData("ab12cdef", null)]
        [InlineData("abc1defg", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_TWO_NUMBERS__INFO")]
        [InlineData("aaa12345", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_FIRST_THREE_CHARACTERS__INFO")]
        [InlineData("!ab12cdef", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_FIRST_CHARACTER__INFO")]
        [InlineData("ab12cdef€", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_ASCII__INFO")]
        [InlineData("ab12cde", "APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_LENGTH__INFO")]
        public void Password_FailsOnTheFirstBrokenRule(string password, string key)
        {
            var result = password.IsValidPassword();
            Assert.Equal(key == null, result.IsValid);
            // A passing result must carry an empty string as its error, not null.
            Assert.Equal(key == null ? string.Empty : Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions.Localize(key), result.Error);
        }

        [Fact]
        public void UserForm_WritesFieldsByName()
        {
            var locator = new UserAccountViewModelLocatorService();
            var form = locator.CreateViewModelInstance<UserAccountViewModel>();
            var field = new UserAccountLayoutFieldViewModel(new UserFormField { ModelName = "Email", Label = "E-mail", FieldType = UserFormFieldTypeEnum.EMail });

            // The field's model name "Email" decides where the value lands, which the final
            // assertion reads back as User.Email.
            form.SetUserPropertyData(field.ModelName, "user@example.com");
            form.SetUserPropertyData("GetNewsletter", true);
            form.SetUserPropertyData("Region", "north", true);
            Assert.True(form.GetUserPropertyData<bool?>("GetNewsletter"));
            // The value written with the third argument true is read back by passing a null name
            // and true, not the name Region.
            Assert.Equal("north", form.GetUserPropertyData<string>(null, true));
            Assert.Equal("user@example.com", form.User.Email);

            var addresses = locator.CreateViewModelInstance<UserAddressesViewModel>();
            var changed = new List<string>();
            ((INotifyPropertyChanged)addresses).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            var address = new UserAddress { Street = "Main Street", HouseNumber = "1", ZipCode = "12345", City = "Town" };
            addresses.UserAddresses = new List<UserAddress> { address };
            addresses.SelectedUserAddress = address;
            // The comparison is exact and ordered, so each assignment must raise one notification
            // named after its property, in assignment order.
            Assert.Equal(new[] { "UserAddresses", "SelectedUserAddress" }, changed);
        }
    }
}
