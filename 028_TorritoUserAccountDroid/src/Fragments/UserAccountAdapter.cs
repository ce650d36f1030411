/*
 * Feeds a RecyclerView with the rows of a user account form. Each UserAccountLayoutFieldViewModel
 * in Items becomes a section header, a title, a button or an input field, and each input field
 * reads and writes its value in UserAccountViewModel by property name. GetItemViewType picks an
 * int view type per row, OnCreateViewHolder inflates the matching layout, and OnBindViewHolder
 * fills it, sets its enabled state from LayoutMode and attaches change handlers once per holder. A
 * dictionary from holder to field name lets recycled holders write to whichever field they
 * currently show, and a cached button holder lets text edits re-evaluate whether the submit button
 * is enabled. While the adapter is attached, changes to the Items collection are turned into
 * RecyclerView notifications.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using Torrito.UserAccount.Enums;
using Torrito.UserAccount.ViewModels;
using System.Linq;
using Torrito.Core.Model.Model;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Besides Items, the adapter keeps no row data of its own. Every displayed value is fetched
    /// from the view model at bind time, so rebinding a row shows the latest stored value.
    /// </summary>
    public class UserAccountAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The row count comes straight from Items, so Items must be non-null whenever the
        /// RecyclerView asks for it.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                return Items.Count;
            }
        }

        private UserAccountViewModel _viewModel;
        private Activity _activity;
        /// <summary>
        /// Holds the last bound button holder. It stays null until the button row is bound, which
        /// is why edit handlers check it before updating the button's enabled state.
        /// </summary>
        private UserAccountViewHolder_Button _userAccountViewHolder_Button;
        /// <summary>
        /// Maps each holder that has been bound to the model property it currently edits. A missing
        /// key marks a holder that has not yet had handlers attached. A null value makes the
        /// handlers ignore the event because values are still being filled in.
        /// </summary>
        private readonly Dictionary<RecyclerView.ViewHolder, string> _holderFieldNames = new Dictionary<RecyclerView.ViewHolder, string>();
        /// <summary>
        /// Read at every bind: CREATE_NEW and MY_DATA make fields editable and other modes disable
        /// them, while READ_ONLY and MY_DATA always disable the e-mail field.
        /// </summary>
        public UserFormLayoutModeEnum LayoutMode { get; set; }
        /// <summary>
        /// Assigning this property directly does not move the CollectionChanged subscription;
        /// UpdateItems does.
        /// </summary>
        public ObservableCollection<UserAccountLayoutFieldViewModel> Items { get; set; } = new ObservableCollection<UserAccountLayoutFieldViewModel>();

        /// <summary>
        /// The activity is kept for building the drop-down ArrayAdapters, and the view model serves
        /// every read and write of field values.
        /// </summary>
        public UserAccountAdapter(Activity activity, UserAccountViewModel viewModel)
        {
            _viewModel = viewModel;
            _activity = activity;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = Items[position];
            var fieldName = item.ModelName;
            // Handlers are added only on a holder's first bind, and later binds of a recycled
            // holder reuse them. For that reason the handlers look up the current field name in
            // the dictionary rather than capturing fieldName.
            var isNewHolder = !_holderFieldNames.ContainsKey(holder);
            var isEditable = (LayoutMode == UserFormLayoutModeEnum.CREATE_NEW || LayoutMode == UserFormLayoutModeEnum.MY_DATA);
            // Example: Label "Street" with Placeholder "optional" gives "Street (optional)". With
            // an empty Placeholder the Label is used alone, or an empty string if Label is null.
            var label = string.IsNullOrEmpty(item.Placeholder) ? item.Label ?? "" : $"{item.Label}{" ("}{item.Placeholder}{")"}";
            // holder.ItemViewType is the value GetItemViewType returned for this position, so each
            // case can cast to the holder type that OnCreateViewHolder built for it.
            switch (holder.ItemViewType)
            {
                // Section and title rows never enter the dictionary because they attach no
                // handlers.
                case (int)FieldViewTypeEnum.SECTION:
                    var viewHolder_Section = holder as UserAccountViewHolder_Section;
                    viewHolder_Section.TextFieldValue = Items[position].SectionName;
                    break;
                case (int)FieldViewTypeEnum.EMAIL:
                    var viewHolder_String = holder as UserAccountViewHolder_Text;
                    viewHolder_String.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    // Clearing the mapping before writing the text makes any TextChanged raised by
                    // that write return early, instead of storing the value back into the model.
                    _holderFieldNames[holder] = null;
                    viewHolder_String.TextFieldValue = _viewModel.GetUserPropertyData<string>(fieldName);
                    viewHolder_String.Placeholder = label;
                    // E-mail is not editable in READ_ONLY or MY_DATA. In other modes isEditable
                    // decides, which leaves it enabled only in CREATE_NEW.
                    if (LayoutMode == UserFormLayoutModeEnum.READ_ONLY || LayoutMode == UserFormLayoutModeEnum.MY_DATA){
                        viewHolder_String.IsTextFieldEnabled = false;
                    }else{
                        viewHolder_String.IsTextFieldEnabled = isEditable;
                    }
                    // The mapping is restored only after the holder shows the new values, so from
                    // this point on user edits reach the model.
                    _holderFieldNames[holder] = fieldName;
                    // Each edit stores the text under the field the holder currently maps to, then
                    // refreshes the cached button from IsUserDataValidated.
                    if (isNewHolder) viewHolder_String.TextChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], e.Text.ToString());
                        if (_userAccountViewHolder_Button != null)
                        {
                            _userAccountViewHolder_Button.IsButtonEnabled = _viewModel.IsUserDataValidated;
                        }
                    });
                    break;
                case (int)FieldViewTypeEnum.PASSWORD:
                    var viewHolder_Password = holder as UserAccountViewHolder_Text;
                    viewHolder_Password.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    _holderFieldNames[holder] = null;
                    viewHolder_Password.TextFieldValue = _viewModel.GetUserPropertyData<string>(fieldName);
                    // Unlike the other text fields, the password hint is the plain Label without
                    // the placeholder suffix.
                    viewHolder_Password.Placeholder = item.Label;
                    viewHolder_Password.IsTextFieldEnabled = isEditable;
                    _holderFieldNames[holder] = fieldName;
                    if (isNewHolder) viewHolder_Password.TextChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], e.Text.ToString());

                        // After each edit, shows the view model's password error under the field,
                        // and clears it with null once the password passes.
                        if (!_viewModel.PasswordValidationResult.IsValid)
                        {
                            viewHolder_Password.SetError(_viewModel.PasswordValidationResult.Error);
                        }
                        else
                        {
                            viewHolder_Password.SetError(null);
                        }

                        if (_userAccountViewHolder_Button != null)
                        {
                            _userAccountViewHolder_Button.IsButtonEnabled = _viewModel.IsUserDataValidated;
                        }
                    });
                    break;
                // STRING and INT share one binding; only their layouts differ, and those are
                // chosen in OnCreateViewHolder.
                case (int)FieldViewTypeEnum.STRING:
                case (int)FieldViewTypeEnum.INT:
                    var viewHolder_Int = holder as UserAccountViewHolder_Text;
                    viewHolder_Int.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    _holderFieldNames[holder] = null;
                    viewHolder_Int.TextFieldValue = _viewModel.GetUserPropertyData<string>(fieldName);
                    viewHolder_Int.Placeholder = label;
                    viewHolder_Int.IsTextFieldEnabled = isEditable;
                    _holderFieldNames[holder] = fieldName;
                    if (isNewHolder) viewHolder_Int.TextChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], e.Text.ToString());
                        // A mandatory text field decides the button's state as well.
                        if (_userAccountViewHolder_Button != null)
                        {
                            _userAccountViewHolder_Button.IsButtonEnabled = _viewModel.IsUserDataValidated;
                        }
                    });
                    break;
                case (int)FieldViewTypeEnum.PHONE:
                    var viewHolder_Phone = holder as UserAccountViewHolder_Text;
                    viewHolder_Phone.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    _holderFieldNames[holder] = null;
                    viewHolder_Phone.TextFieldValue = _viewModel.GetUserPropertyData<string>(fieldName);
                    viewHolder_Phone.Placeholder = label;
                    viewHolder_Phone.IsTextFieldEnabled = isEditable;
                    _holderFieldNames[holder] = fieldName;
                    // Phone edits are stored but do not re-evaluate the button state.
                    if (isNewHolder) viewHolder_Phone.TextChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], e.Text.ToString());
                    });
                    break;
                case (int)FieldViewTypeEnum.BOOLEAN:
                    var viewHolder_Boolean = holder as UserAccountViewHolder_Boolean;
                    viewHolder_Boolean.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    _holderFieldNames[holder] = null;
                    viewHolder_Boolean.IsSwitchChecked = _viewModel.GetUserPropertyData<bool>(fieldName);
                    viewHolder_Boolean.IsSwitchEnabled = isEditable;
                    viewHolder_Boolean.Text = label;
                    _holderFieldNames[holder] = fieldName;
                    // Switch changes store the bool directly, and the button state is not
                    // re-evaluated here.
                    if (isNewHolder) viewHolder_Boolean.CheckedChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], e.IsChecked);
                    });
                    break;
                case (int)FieldViewTypeEnum.DATE:
                    var viewHolder_Date = holder as UserAccountViewHolder_Date;
                    // Read as a nullable value, so a missing date shows as an empty field.
                    var date = _viewModel.GetUserPropertyData<DateTime?>(fieldName);
                    viewHolder_Date.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    // The custom format gives a two-digit month, day and year. Each slash is
                    // replaced by the current culture's date separator.
                    viewHolder_Date.TextFieldValue = date.HasValue ? date.Value.ToString("MM/dd/yy") : string.Empty;
                    viewHolder_Date.Placeholder = label;
                    viewHolder_Date.IsTextFieldEnabled = isEditable;
                    _holderFieldNames[holder] = fieldName;
                    // The date handler has no null check and writes the nullable date to whichever
                    // field the holder maps to when the event fires.
                    if (isNewHolder) viewHolder_Date.DateValueChanged += ((sender, e) =>
                    {
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], (DateTime?)e);
                    });
                    break;
                case (int)FieldViewTypeEnum.DROP_DOWN_LIST_TITLE:
                    var viewHolder_DropDownList_Title = holder as UserAccountViewHolder_DropDownList;
                    viewHolder_DropDownList_Title.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    _holderFieldNames[holder] = null;
                    // The stored property holds a title key, and the field shows the matching
                    // entry's Value. It shows an empty string when the list is null or no key
                    // matches.
                    viewHolder_DropDownList_Title.TextFieldValue = _viewModel.CustomerTitles?.FirstOrDefault(x => x.Key == _viewModel.GetUserPropertyData<string>(fieldName))?.Value ?? string.Empty;
                    viewHolder_DropDownList_Title.Placeholder = label;
                    viewHolder_DropDownList_Title.IsTextFieldEnabled = isEditable;
                    _holderFieldNames[holder] = fieldName;
                    if (isNewHolder) viewHolder_DropDownList_Title.ValueChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        // Reverse lookup: the selected display text is mapped back to its key,
                        // falling back to an empty string, and stored through the title-specific
                        // setter.
                        string value = _viewModel.CustomerTitles?.FirstOrDefault(x => x.Value == e.Text.ToString())?.Key ?? string.Empty;
                        _viewModel.SetUserPropertyDataWithTitleChange(_holderFieldNames[holder], value);
                    });

                    // A fresh ArrayAdapter over CustomerTitles is attached on every bind, so the
                    // choices follow the view model's current list.
                    viewHolder_DropDownList_Title.DropDownList.Adapter = new ArrayAdapter<CustomerTitleItem>(_activity, Resource.Layout.accountholder_drop_down_list_holder, Resource.Id.accountholder_drop_down_list_holder_textview, _viewModel.CustomerTitles);
                    break;

                case (int)FieldViewTypeEnum.DROP_DOWN_LIST:
                    var viewHolder_DropDownList = holder as UserAccountViewHolder_DropDownList;
                    viewHolder_DropDownList.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountCellPrefix + fieldName + Torrito.Client.TestIds.TestIds.UserAccountCellSuffix;
                    _holderFieldNames[holder] = null;
                    // The shown value is read from the fixed property name
                    // "ExclusiveListSelectedValue" with the extra true argument, not from
                    // fieldName. The entry with that key supplies the displayed Value.
                    viewHolder_DropDownList.TextFieldValue = _viewModel.ExclusiveListValues?.FirstOrDefault(x => x.Key == _viewModel.GetUserPropertyData<string>("ExclusiveListSelectedValue", true))?.Value ?? string.Empty;
                    viewHolder_DropDownList.Placeholder = label;
                    viewHolder_DropDownList.IsTextFieldEnabled = isEditable;
                    _holderFieldNames[holder] = fieldName;
                    if (isNewHolder) viewHolder_DropDownList.ValueChanged += ((sender, e) =>
                    {
                        if (_holderFieldNames[holder] == null) return;
                        var item_DropDownList = _viewModel.ExclusiveListValues?.FirstOrDefault(x => x.Value == e.Text.ToString());

                        // Stores the key of the entry whose Value equals the selected text under
                        // the mapped field name, again passing the extra true argument.
                        _viewModel.SetUserPropertyData(_holderFieldNames[holder], item_DropDownList.Key, true);
                    });

                    // Same per-bind adapter refresh as the title list, this time over
                    // ExclusiveListValues.
                    viewHolder_DropDownList.DropDownList.Adapter = new ArrayAdapter<ExclusiveListItem>(_activity, Resource.Layout.accountholder_drop_down_list_holder, Resource.Id.accountholder_drop_down_list_holder_textview, _viewModel.ExclusiveListValues);
                    break;
                case (int)ButtonType.AccountButton:
                    // Caching the holder lets the text, e-mail and password handlers in other rows
                    // enable or disable this button. If several button rows are bound, the last
                    // one bound is kept.
                    _userAccountViewHolder_Button = holder as UserAccountViewHolder_Button;
                    _userAccountViewHolder_Button.ContentDescription = Torrito.Client.TestIds.TestIds.UserAccountRegisterButtonCell;
                    _userAccountViewHolder_Button.ImprintText = _viewModel.ImprintTitle;
                    _userAccountViewHolder_Button.PrivacyText = _viewModel.DataPrivacyTitle;
                    _userAccountViewHolder_Button.ButtonText = _viewModel.UserAccountCreateButtonTitle;
                    // This sets the initial state from the current data; after that, text, e-mail
                    // and password edits update it. Other field types do not refresh it.
                    _userAccountViewHolder_Button.IsButtonEnabled = _viewModel.IsUserDataValidated;
                    // Here the mapping only marks the holder as seen, so the click handler is
                    // attached once.
                    _holderFieldNames[holder] = fieldName;
                    // A click first awaits address validation and calls RegisterUserAsync only
                    // when that returns true.
                    if (isNewHolder) _userAccountViewHolder_Button.ButtonClick += (async (sender, e) =>
                    {
                        var result = await _viewModel.ValidateUserAddressAsync();

                        if (result)
                        {
                            await _viewModel.RegisterUserAsync();
                        }
                    });
                    break;
                case (int)FieldViewTypeEnum.TITLE:
                    var viewHolder_Title = holder as UserAccountViewHolder_Title;
                    viewHolder_Title.TitleText = _viewModel.UserAccountCreateHeaderTitle;
                    break;
            }
        }

        /// <summary>
        /// Inflates one layout per view type with attachToRoot false. EMAIL reuses the string
        /// layout, and STRING, INT, PHONE, PASSWORD and EMAIL all use UserAccountViewHolder_Text,
        /// which lets OnBindViewHolder cast them alike.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case (int)FieldViewTypeEnum.SECTION:
                    var section = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_section, parent, false);
                    var viewHolder_Section = new UserAccountViewHolder_Section(section);
                    return viewHolder_Section;
                case (int)FieldViewTypeEnum.STRING:
                    var str = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_string, parent, false);
                    var viewHolder_String = new UserAccountViewHolder_Text(str);
                    return viewHolder_String;
                case (int)FieldViewTypeEnum.INT:
                    var @int = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_int, parent, false);
                    var viewHolder_Int = new UserAccountViewHolder_Text(@int);
                    return viewHolder_Int;
                case (int)FieldViewTypeEnum.PHONE:
                    var phone = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_phone, parent, false);
                    var viewHolder_Phone = new UserAccountViewHolder_Text(phone);
                    return viewHolder_Phone;
                case (int)FieldViewTypeEnum.DATE:
                    var date = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_date, parent, false);
                    var viewHolder_Date = new UserAccountViewHolder_Date(date);
                    return viewHolder_Date;
                case (int)FieldViewTypeEnum.DROP_DOWN_LIST_TITLE:
                    var drop_down_list_title = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_drop_down_list, parent, false);
                    var viewHolder_DropDownListTitle = new UserAccountViewHolder_DropDownList(drop_down_list_title);
                    return viewHolder_DropDownListTitle;
                case (int)FieldViewTypeEnum.PASSWORD:
                    var password = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_password, parent, false);
                    var viewHolder_Password = new UserAccountViewHolder_Text(password);
                    return viewHolder_Password;
                case (int)FieldViewTypeEnum.EMAIL:
                    var email = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_string, parent, false);
                    var viewHolder_Email = new UserAccountViewHolder_Text(email);
                    return viewHolder_Email;
                case (int)FieldViewTypeEnum.BOOLEAN:
                    var boolean = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_switch, parent, false);
                    var viewHolder_Boolean = new UserAccountViewHolder_Boolean(boolean);
                    return viewHolder_Boolean;
                case (int)FieldViewTypeEnum.DROP_DOWN_LIST:
                    var drop_down_list = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_drop_down_list, parent, false);
                    var viewHolder_DropDownList = new UserAccountViewHolder_DropDownList(drop_down_list);
                    return viewHolder_DropDownList;
                case (int)ButtonType.AccountButton:
                    var button = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_button, parent, false);
                    var viewHolder_Button = new UserAccountViewHolder_Button(button);
                    return viewHolder_Button;
                case (int)FieldViewTypeEnum.TITLE:
                    var title = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.accountholder_title, parent, false);
                    var viewHolder_Title = new UserAccountViewHolder_Title(title);
                    return viewHolder_Title;
            }
            // Any view type not listed falls through to null, so every FieldType value that
            // GetItemViewType can return needs a case here.
            return null;
        }

        /// <summary>
        /// Flags are checked in order: IsSection wins over IsActionButton, which wins over IsTitle,
        /// and only rows with none of them use their FieldType. FieldViewTypeEnum and
        /// ButtonType.AccountButton share one int space, and the switch statements compile only
        /// because those constants differ.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (Items[position].IsSection)
            {
                return (int)FieldViewTypeEnum.SECTION;

            }else if (Items[position].IsActionButton)
            {
                return (int)ButtonType.AccountButton;
            }else if (Items[position].IsTitle)
            {
                return (int)FieldViewTypeEnum.TITLE;
            }else
            {
                return (int)Items[position].FieldType;
            }
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            if (Items != null)
            {
                // Removing the handler before adding it keeps a single subscription if the adapter
                // is attached again.
                Items.CollectionChanged -= Items_CollectionChanged;
                Items.CollectionChanged += Items_CollectionChanged;
            }
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            base.OnDetachedFromRecyclerView(recyclerView);
            // While the adapter is detached, changes to Items raise no notifications.
            Items.CollectionChanged -= Items_CollectionChanged;
        }
        /// <summary>
        /// Replaces the whole row list: the old collection loses the handler, the new one gains it,
        /// and a full refresh rebinds every row, re-reading all values from the view model.
        /// </summary>
        public void UpdateItems(ObservableCollection<UserAccountLayoutFieldViewModel> newItems)
        {
            if (Items != null)
            {
                Items.CollectionChanged -= Items_CollectionChanged;
            }
            Items = newItems;
            Items.CollectionChanged += Items_CollectionChanged;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Translates collection changes into positional RecyclerView notifications using the
        /// starting indexes. Replace is reported as a removal followed by an insertion, and Reset
        /// or any other action falls back to a full refresh.
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    NotifyItemInserted(e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    NotifyItemRemoved(e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Move:
                    NotifyItemMoved(e.OldStartingIndex, e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    NotifyItemRemoved(e.OldStartingIndex);
                    NotifyItemInserted(e.NewStartingIndex);
                    break;
                default:
                    NotifyDataSetChanged();
                    break;
            }
        }
    }
}
