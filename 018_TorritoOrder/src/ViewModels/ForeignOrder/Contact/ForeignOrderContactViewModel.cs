using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Order.ViewModels.ForeignOrder.Contact
{
    /// <summary>
    /// The contact form of the foreign shop: the fields grouped by section, the values entered by
    /// field name, and the request of a quote for the chosen products, sent through the shop
    /// service. The entries are kept in the session store, so the next order starts with them.
    /// </summary>
    public class ForeignOrderContactViewModel : ForeignOrderBaseViewModel
    {
        private const string InvoiceAddressDifferentField = "InvoiceAddressDifferent";
        private const string EmailField = "Email";

        private readonly ISessionStore _sessionStore;
        private readonly IShopService _shopService;
        private Dictionary<string, object> _data = new Dictionary<string, object>();

        public ForeignOrderContactViewModel(ISessionStore sessionStore, IShopService shopService)
        {
            _sessionStore = sessionStore;
            _shopService = shopService;
        }

        /// <summary>
        /// Raised when the sections change, as when the separate invoice address is switched.
        /// </summary>
        public event EventHandler RefreshTableData;

        /// <summary>Product id to quantity, as chosen on the order list.</summary>
        public IDictionary<string, int> Products { get; set; }

        /// <summary>The form's sections in order: the section's title and its fields.</summary>
        public IList<KeyValuePair<string, List<UserFormField>>> LayoutItems { get; private set; } = new List<KeyValuePair<string, List<UserFormField>>>();

        public List<CustomerTitleItem> CustomerTitles { get; } = new List<CustomerTitleItem>
        {
            new CustomerTitleItem { Key = "0002", Value = "APP__FOREIGN_SHOP_CONTACT_TITLE_MR".Localize(), IsPerson = true },
            new CustomerTitleItem { Key = "0001", Value = "APP__FOREIGN_SHOP_CONTACT_TITLE_MS".Localize(), IsPerson = true },
            new CustomerTitleItem { Key = "0003", Value = "APP__FOREIGN_SHOP_CONTACT_TITLE_COMPANY".Localize(), IsPerson = false }
        };

        public bool InvoiceAddressDifferent { get; set; }

        public bool IsUserDataModified { get; set; }

        /// <summary>Every mandatory field of the shown sections holds a value.</summary>
        public bool IsUserDataValidated
        {
            get
            {
                return LayoutItems.SelectMany(s => s.Value)
                    .Where(f => f.Mandatory)
                    .All(f => !string.IsNullOrWhiteSpace(GetUserPropertyData<string>(f.ModelName)));
            }
        }

        public string MainTitle => "APP__FOREIGN_SHOP_CONTACT_HEADER_TITLE".Localize();

        public string DifferentInvoiceAddressTitle => "APP__FOREIGN_SHOP_CONTACT_INVOICE_ADDRESS_DIFFERENT".Localize();

        public string UserAccountCreateButtonTitle => "APP__FOREIGN_SHOP_CONTACT_REQUEST_BUTTON".Localize();

        public string OkButtonText => "APP__DIALOG_OK_BUTTON".Localize();

        public string UnsavedChangesTitle => "APP__FOREIGN_SHOP_CONTACT_UNSAVED_TITLE".Localize();

        public string UnsavedChangesMessage => "APP__FOREIGN_SHOP_CONTACT_UNSAVED_MESSAGE".Localize();

        public string UnsavedChangesDiscard => "APP__FOREIGN_SHOP_CONTACT_UNSAVED_DISCARD".Localize();

        public string UnsavedChangesCancel => "APP__BUTTON_CANCEL".Localize();

        /// <summary>
        /// Takes the entries of the last request (or the signed-in user's e-mail address) and lays
        /// out the form.
        /// </summary>
        public void Prepare()
        {
            IsDataLoading = true;
            var saved = _sessionStore?.ForeignOrderContactData;
            if (!string.IsNullOrEmpty(saved))
            {
                _data = JsonConvert.DeserializeObject<Dictionary<string, object>>(saved);
                InvoiceAddressDifferent = GetUserPropertyData<bool>(InvoiceAddressDifferentField);
            }

            if (string.IsNullOrEmpty(GetUserPropertyData<string>(EmailField)))
            {
                _data[EmailField] = _sessionStore?.Email;
            }

            LayoutItems = CreateLayout();
            IsDataLoading = false;
            IsDataLoaded = true;
        }

        public T GetUserPropertyData<T>(string modelName)
        {
            return modelName != null && _data.TryGetValue(modelName, out var value) && value is T typed ? typed : default(T);
        }

        /// <summary>
        /// Sets an entry the user made; the invoice address switch adds or removes the invoice
        /// address section.
        /// </summary>
        public void SetUserPropertyData<T>(string modelName, T value)
        {
            SetValue(modelName, value);
            IsUserDataModified = true;
            if (modelName == InvoiceAddressDifferentField && value is bool different && different != InvoiceAddressDifferent)
            {
                InvoiceAddressDifferent = different;
                LayoutItems = CreateLayout();
                RefreshTableData?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Sets the key of the title chosen from <see cref="CustomerTitles"/>.</summary>
        public void SetUserPropertyDataWithTitleChange<T>(string modelName, T value)
        {
            SetValue(modelName, value);
        }

        /// <summary>
        /// When every mandatory field is filled, keeps the entries for the next order and sends
        /// them with the products; false, and nothing sent, when one is missing. A refusal or a
        /// missing network throws.
        /// </summary>
        public async Task<bool> RequestQuote()
        {
            if (!IsUserDataValidated)
            {
                return false;
            }

            if (_sessionStore != null)
            {
                _sessionStore.ForeignOrderContactData = JsonConvert.SerializeObject(_data);
            }

            await _shopService.RequestQuoteAsync(_data, Products);
            IsUserDataModified = false;
            return true;
        }

        private void SetValue(string modelName, object value)
        {
            if (modelName == null)
            {
                return;
            }

            _data[modelName] = value;
            OnPropertyChanged(nameof(IsUserDataValidated));
        }

        private List<KeyValuePair<string, List<UserFormField>>> CreateLayout()
        {
            var layout = new List<KeyValuePair<string, List<UserFormField>>>
            {
                Section("APP__FOREIGN_SHOP_CONTACT_SECTION_PERSON",
                    Field("Title", "TITLE", UserFormFieldTypeEnum.Salutations, true),
                    Field("FirstName", "FIRST_NAME", UserFormFieldTypeEnum.Text, true),
                    Field("LastName", "LAST_NAME", UserFormFieldTypeEnum.Text, true),
                    Field(EmailField, "EMAIL", UserFormFieldTypeEnum.EMail, true),
                    Field("Phone", "PHONE", UserFormFieldTypeEnum.PhoneNumber, false)),
                Section("APP__FOREIGN_SHOP_CONTACT_SECTION_DELIVERY_ADDRESS",
                    Field("Street", "STREET", UserFormFieldTypeEnum.Text, true),
                    Field("HouseNumber", "HOUSE_NUMBER", UserFormFieldTypeEnum.Text, true),
                    Field("ZipCode", "ZIP_CODE", UserFormFieldTypeEnum.Text, true),
                    Field("City", "CITY", UserFormFieldTypeEnum.Text, true),
                    Field(InvoiceAddressDifferentField, "INVOICE_ADDRESS_DIFFERENT", UserFormFieldTypeEnum.Boolean, false))
            };

            if (InvoiceAddressDifferent)
            {
                layout.Add(Section("APP__FOREIGN_SHOP_CONTACT_SECTION_INVOICE_ADDRESS",
                    Field("InvoiceName", "NAME", UserFormFieldTypeEnum.Text, true),
                    Field("InvoiceStreet", "STREET", UserFormFieldTypeEnum.Text, true),
                    Field("InvoiceHouseNumber", "HOUSE_NUMBER", UserFormFieldTypeEnum.Text, true),
                    Field("InvoiceZipCode", "ZIP_CODE", UserFormFieldTypeEnum.Text, true),
                    Field("InvoiceCity", "CITY", UserFormFieldTypeEnum.Text, true)));
            }

            layout.Add(Section("APP__FOREIGN_SHOP_CONTACT_SECTION_MESSAGE",
                Field("Message", "MESSAGE", UserFormFieldTypeEnum.Text, false)));
            return layout;
        }

        private static KeyValuePair<string, List<UserFormField>> Section(string titleKey, params UserFormField[] fields)
        {
            return new KeyValuePair<string, List<UserFormField>>(titleKey.Localize(), fields.ToList());
        }

        private static UserFormField Field(string modelName, string labelKey, UserFormFieldTypeEnum type, bool mandatory)
        {
            return new UserFormField
            {
                ModelName = modelName,
                Label = ("APP__FOREIGN_SHOP_CONTACT_" + labelKey).Localize(),
                Placeholder = mandatory ? null : "APP__FOREIGN_SHOP_CONTACT_OPTIONAL".Localize(),
                FieldType = type,
                Mandatory = mandatory,
                Editable = type != UserFormFieldTypeEnum.EMail
            };
        }
    }
}
