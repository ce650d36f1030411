/*
 * Drives a RecyclerView contact form for a foreign order. Each entry in Items describes one row,
 * and the row's kind picks a view holder layout. Binding reads and writes the row's value through
 * ForeignOrderContactViewModel, keyed by the row's model name. Because holders are recycled, the
 * adapter records which field name each holder currently shows, and handlers added on a holder's
 * first bind look that name up when they fire. The button row requests a quote and, on success,
 * calls the checkout listener; changes to the observable Items collection become RecyclerView
 * notifications once the adapter is attached or UpdateItems is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Order.Droid.Views.ViewHolders.Contact;
using Torrito.Order.ViewModels.ForeignOrder.Contact;

namespace Torrito.Order.Droid.Adapter
{
    public class ForeignOrderContactAdapter : RecyclerView.Adapter
    {
        #region Properties

        /// <summary>
        /// ItemCount reads this collection, so it must not be null. Assigning the setter directly
        /// does not move the CollectionChanged subscription; UpdateItems does.
        /// </summary>
        public ObservableCollection<ForeignOrderContactLayoutFieldViewModel> Items { get; set; } = new ObservableCollection<ForeignOrderContactLayoutFieldViewModel>();
        public override int ItemCount => Items.Count;

        #endregion

        #region Fields

        private readonly IOnCheckoutRequestButtonClickListener _checkoutRequestClickListener;
        private ForeignOrderContactViewModel _viewModel;
        private Activity _activity;
        /// <summary>
        /// Holds the button holder bound most recently, so text edits can enable or disable it as
        /// validation changes. It stays null until a Button row has been bound.
        /// </summary>
        private ForeignOrderViewHolder_Button _userAccountViewHolder_Button;
        /// <summary>
        /// Maps every holder ever bound to the ModelName of the item it now shows. A key's presence
        /// tells OnBindViewHolder that handlers are already attached. The value is overwritten on
        /// each rebind, so a recycled holder's handlers write to its current field. Entries are
        /// never removed.
        /// </summary>
        private readonly Dictionary<RecyclerView.ViewHolder, string> _boundFieldNames = new Dictionary<RecyclerView.ViewHolder, string>();
        /// <summary>
        /// Holders that already carry the Message focus handler. HashSet.Add returns false for a
        /// holder seen before, which blocks a second subscription.
        /// </summary>
        private readonly HashSet<RecyclerView.ViewHolder> _messageHolders = new HashSet<RecyclerView.ViewHolder>();
        #endregion

        public ForeignOrderContactAdapter(Activity activity, ForeignOrderContactViewModel viewModel,
            IOnCheckoutRequestButtonClickListener checkoutRequestClickListener)
        {
            _viewModel = viewModel;
            _activity = activity;
            _checkoutRequestClickListener = checkoutRequestClickListener;
        }
        /// <summary>
        /// The dialog cannot be cancelled, so its only exit is the OK button, which runs action.
        /// The sender argument is not used.
        /// </summary>
        private void ShowErrorMessage(object sender, string message, Action action)
        {
            var supportAlertDialog = new SupportAlertDialog(_activity);

            supportAlertDialog.SetMessage(message);
            supportAlertDialog.SetPositiveButton(_viewModel.OkButtonText, (s, e) => { action?.Invoke(); });
            supportAlertDialog.SetCancelable(false);
            supportAlertDialog.Show();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var fieldName = Items[position].ModelName;
            // This must be read before the next line runs, because the assignment creates the key
            // and would make every holder look already bound.
            var isNewHolder = !_boundFieldNames.ContainsKey(holder);
            _boundFieldNames[holder] = fieldName;
            // Example: Label "Phone" with Placeholder "mobile" gives "Phone (mobile)". An empty
            // Placeholder gives just "Phone". A null Label with no Placeholder gives "".
            var placeholder = String.IsNullOrEmpty(Items[position].Placeholder) ? (Items[position].Label ?? "") : Items[position].Label + " (" + Items[position].Placeholder + ")";

            switch (holder.ItemViewType)
            {
                case (int)ViewHolderUserFormFieldTypeEnum.Section:
                    var sectionViewHolder = holder as ForeignOrderViewHolder_Section;
                    sectionViewHolder.TextFieldValue = Items[position].SectionName;
                    break;
                case (int) ViewHolderUserFormFieldTypeEnum.EMail:
                    var emailViewHolder = holder as ForeignOrderViewHolder_Text;
                    // EMail rows display the stored value with the field disabled, and no change
                    // handler is attached, so this adapter never writes the email back.
                    emailViewHolder.TextFieldValue = _viewModel.GetUserPropertyData<string>(fieldName);
                    emailViewHolder.Placeholder = placeholder;
                    emailViewHolder.IsTextFieldEnabled = false;
                    break;
                case (int) ViewHolderUserFormFieldTypeEnum.Text:
                case (int) ViewHolderUserFormFieldTypeEnum.Numeric:
                case (int) ViewHolderUserFormFieldTypeEnum.PhoneNumber:
                    var stringViewHolder = holder as ForeignOrderViewHolder_Text;
                    stringViewHolder.TextFieldValue = _viewModel.GetUserPropertyData<string>(fieldName);
                    stringViewHolder.Placeholder = placeholder;
                    stringViewHolder.IsTextFieldEnabled = true;

                    var editText = stringViewHolder.ItemView.FindViewById<EditText>(Resource.Id.foreign_order_holder_string_edittext);
                    // The single-line setting is applied again on every bind, so a holder that
                    // last showed Message returns to one line when recycled for another field.
                    editText.SetSingleLine(true);

                    // Each holder gets its handler once, on its first bind, and the handler writes
                    // to the field name the holder is currently bound to.
                    if (isNewHolder)
                    stringViewHolder.TextChanged += (sender, e) =>
                    {
                        // Every text change is stored at once. IsUserDataValidated is then checked
                        // again, so the button turns on as soon as the form becomes valid.
                        _viewModel.SetUserPropertyData<string>(_boundFieldNames[stringViewHolder], e.Text.ToString());

                        if (_userAccountViewHolder_Button != null)
                        {
                            _userAccountViewHolder_Button.IsButtonEnabled = _viewModel.IsUserDataValidated;
                        }
                    };
                    // This compares the model name to a literal. Only the field named Message
                    // becomes multi-line.
                    if (fieldName == "Message")
                    {
                        editText.SetSingleLine(false);

                        // The hint for Message is shown only while the field is empty and
                        // unfocused. Gaining focus or holding text clears it. A holder gets this
                        // handler once, and it acts only while the holder shows Message.
                        if (_messageHolders.Add(stringViewHolder))
                        stringViewHolder.FocusChange += (sender, e) =>
                        {
                            // A holder recycled to another field keeps this handler, so the
                            // handler does nothing unless the holder currently shows Message.
                            if (_boundFieldNames[stringViewHolder] != "Message")
                            {
                                return;
                            }
                            if (!e.HasFocus && string.IsNullOrEmpty(stringViewHolder.TextFieldValue))
                            {
                                stringViewHolder.Placeholder = placeholder;
                            }
                            else
                            {
                                stringViewHolder.Placeholder = "";
                            }
                        };
                    }

                    break;
                case (int) ViewHolderUserFormFieldTypeEnum.Boolean:
                    var booleanViewHolder = holder as ForeignOrderViewHolder_Boolean;
                    booleanViewHolder.IsSwitchChecked = _viewModel.GetUserPropertyData<bool>(fieldName);
                    booleanViewHolder.IsSwitchEnabled = true;
                    // The switch label is always DifferentInvoiceAddressTitle, whichever field the
                    // row is bound to.
                    booleanViewHolder.Text = _viewModel.DifferentInvoiceAddressTitle;

                    // This is attached once per holder, just like the text handler.
                    if (isNewHolder) booleanViewHolder.CheckedChanged += (sender, e) => _viewModel.SetUserPropertyData<bool>(_boundFieldNames[booleanViewHolder], e.IsChecked);

                    break;
                case (int) ViewHolderUserFormFieldTypeEnum.Salutations:
                    var dropDownListViewHolder = holder as ForeignOrderViewHolder_DropDownList;

                    // This picks the title whose Key equals the stored value and falls back to the
                    // first title when none matches. Example: a stored value matching no key with
                    // titles [A, B] selects A.
                    var customerTitle = _viewModel.CustomerTitles?.FirstOrDefault(x =>
                                            x.Key == _viewModel.GetUserPropertyData<string>(fieldName)) ??
                                        _viewModel.CustomerTitles.FirstOrDefault();

                    dropDownListViewHolder.TextFieldValue = customerTitle.Value;
                    // The chosen key is written back, so binding a row with no matching stored
                    // value saves the fallback title as the field's value.
                    _viewModel.SetUserPropertyDataWithTitleChange<string>(fieldName, customerTitle.Key);
                    dropDownListViewHolder.Placeholder = placeholder;
                    dropDownListViewHolder.IsTextFieldEnabled = true;

                    if (isNewHolder)
                    dropDownListViewHolder.ValueChanged += (sender, e) =>
                    {
                        // The displayed text is turned back into its key by matching Value. Text
                        // that matches no title stores an empty string.
                        var key = _viewModel.CustomerTitles?.FirstOrDefault(x => x.Value == e.Text.ToString())?.Key ??
                                  string.Empty;
                        _viewModel.SetUserPropertyDataWithTitleChange<string>(_boundFieldNames[dropDownListViewHolder], key);
                    };

                    // A new ArrayAdapter is built on every bind from the current CustomerTitles.
                    dropDownListViewHolder.DropDownList.Adapter = new ArrayAdapter<CustomerTitleItem>(_activity,
                        Resource.Layout.foreign_order_holder_drop_down_list_holder,
                        Resource.Id.foreign_order_holder_drop_down_list_holder_textview,
                        _viewModel.CustomerTitles.ToArray());
                    break;
                case (int)ViewHolderUserFormFieldTypeEnum.Button:

                    // Each bind of a Button row replaces this reference, so text handlers update
                    // whichever button holder was bound last.
                    _userAccountViewHolder_Button = holder as ForeignOrderViewHolder_Button;
                    _userAccountViewHolder_Button.ButtonText = _viewModel.UserAccountCreateButtonTitle;
                    _userAccountViewHolder_Button.IsButtonEnabled = _viewModel.IsUserDataValidated;

                    // This is a local async void function, so any exception from RequestQuote must
                    // be caught inside it. IsDataLoading is reset on both paths before the
                    // listener is called or the dialog is shown. On failure, OK in the dialog
                    // calls action again, so the request repeats until it succeeds or returns
                    // false.
                    async void action()
                    {
                        _viewModel.IsDataLoading = true;

                        try
                        {
                            var isStateValid = await _viewModel.RequestQuote();
                            _viewModel.IsDataLoading = false;

                            // A false result ends loading with no navigation and no message.
                            if (isStateValid) _checkoutRequestClickListener.OnCheckoutRequestClicked();
                        }
                        catch (Exception ex)
                        {
                            _viewModel.IsDataLoading = false;
                            ShowErrorMessage(this, ex.Message, () => action());
                        }
                    }

                    // The click handler is added only on the holder's first bind, so one tap starts
                    // the request once.
                    if (isNewHolder) _userAccountViewHolder_Button.ButtonClick += (sender, e) => action();

                    break;
            }
        }

        /// <summary>
        /// Date, ExclusiveList and Password fall through to the default case and return null.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType comes from GetItemViewType, so Section and Title rows share the section
            // layout and holder.
            switch (viewType)
            {
                case (int)ViewHolderUserFormFieldTypeEnum.Section:
                case (int)ViewHolderUserFormFieldTypeEnum.Title:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_section, parent, false);
                        var vh = new ForeignOrderViewHolder_Section(view);
                        return vh;
                    }
                // Text, Numeric and EMail all inflate the same string layout. PhoneNumber uses its
                // own layout but the same holder class, so binding treats all four as text.
                case (int)ViewHolderUserFormFieldTypeEnum.Text:
                case (int)ViewHolderUserFormFieldTypeEnum.Numeric:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_string, parent, false);
                        var vh = new ForeignOrderViewHolder_Text(view);
                        return vh;
                    }
                case (int)ViewHolderUserFormFieldTypeEnum.PhoneNumber:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_phone, parent, false);
                        var vh = new ForeignOrderViewHolder_Text(view);
                        return vh;
                    }
                case (int)ViewHolderUserFormFieldTypeEnum.Salutations:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_drop_down_list, parent, false);
                        var vh = new ForeignOrderViewHolder_DropDownList(view);
                        return vh;
                    }
                case (int)ViewHolderUserFormFieldTypeEnum.EMail:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_string, parent, false);
                        var vh = new ForeignOrderViewHolder_Text(view);
                        return vh;
                    }
                case (int)ViewHolderUserFormFieldTypeEnum.Boolean:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_switch, parent, false);
                        var vh = new ForeignOrderViewHolder_Boolean(view);
                        return vh;
                    }
                case (int)ViewHolderUserFormFieldTypeEnum.Button:
                    {
                        var view = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.foreign_order_holder_button, parent, false);
                        var vh = new ForeignOrderViewHolder_Button(view);
                        return vh;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// The flags are checked in order: Section, then Button, then Title, and only then
        /// FieldType. An item flagged as both Section and Button becomes a Section. Only the last
        /// path reads FieldType, which dereferences the wrapped field, so flagged rows never touch
        /// it here.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (Items[position].IsSection)
                return (int) ViewHolderUserFormFieldTypeEnum.Section;
            if (Items[position].IsActionButton)
                return (int)ViewHolderUserFormFieldTypeEnum.Button;
            if (Items[position].IsTitle)
                return (int)ViewHolderUserFormFieldTypeEnum.Title;

            // The field's UserFormFieldTypeEnum is returned as an int and later compared with
            // ViewHolderUserFormFieldTypeEnum values, so field kinds are matched by number.
            return (int) Items[position].FieldType;
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);

            if (Items != null)
            {
                // Removing the handler before adding it keeps repeated attaches from subscribing
                // twice.
                Items.CollectionChanged -= Items_CollectionChanged;
                Items.CollectionChanged += Items_CollectionChanged;
            }
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            base.OnDetachedFromRecyclerView(recyclerView);

            // Without this unsubscribe, the collection would keep notifying an adapter that is no
            // longer shown.
            Items.CollectionChanged -= Items_CollectionChanged;
        }

        /// <summary>
        /// Detaches from the old collection before the swap, then subscribes to the new one and
        /// redraws every row. It subscribes even when the adapter is not attached.
        /// </summary>
        public void UpdateItems(ObservableCollection<ForeignOrderContactLayoutFieldViewModel> newItems)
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
        /// Each collection change is turned into the matching RecyclerView notification at its
        /// starting index. Reset, and any other action, redraws the whole list.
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
                    // A replace is reported as a removal at the old index followed by an insertion
                    // at the new one.
                    NotifyItemRemoved(e.OldStartingIndex);
                    NotifyItemInserted(e.NewStartingIndex);
                    break;
                default:
                    NotifyDataSetChanged();
                    break;
            }
        }
    }

    /// <summary>
    /// Wraps a UserFormField with flags for rows that are not plain fields. Label, Placeholder and
    /// ModelName return null when there is no field, while FieldType and ExclusiveListValues
    /// dereference it directly.
    /// </summary>
    public class ForeignOrderContactLayoutFieldViewModel
    {
        private UserFormField _userFormField;

        public bool IsSection { get; private set; }

        public string SectionName { get; private set; }

        public bool IsActionButton { get; private set; }

        public bool IsTitle { get; private set; }

        public string Label => _userFormField?.Label;

        public string Placeholder => _userFormField?.Placeholder;

        public string ModelName => _userFormField?.ModelName;

        public UserFormFieldTypeEnum FieldType => _userFormField.FieldType;

        public List<KeyValueItem> ExclusiveListValues => _userFormField.ExclusiveListValues;

        /// <summary>
        /// With the defaults, the row is an ordinary field. Section, button and title rows pass
        /// their own flag, with sectionName giving a section row its heading.
        /// </summary>
        public ForeignOrderContactLayoutFieldViewModel(UserFormField userFormField, string sectionName = "", bool isSection = false, bool isActionButton = false, bool isTitle = false)
        {
            _userFormField = userFormField;

            SectionName = sectionName;
            IsSection = isSection;
            IsActionButton = isActionButton;
            IsTitle = isTitle;

        }
    }

    /// <summary>
    /// Implemented by the host screen. The adapter calls it only after RequestQuote returns true.
    /// </summary>
    public interface IOnCheckoutRequestButtonClickListener
    {
        void OnCheckoutRequestClicked();
    }

    /// <summary>
    /// Values 0 to 8 are compared by number with field kinds returned from GetItemViewType.
    /// Section, Button and Title are chosen from the row flags instead.
    /// </summary>
    public enum ViewHolderUserFormFieldTypeEnum
    {
        Text = 0,
        Numeric = 1,
        Date = 2,
        Boolean = 3,
        PhoneNumber = 4,
        ExclusiveList = 5,
        Salutations = 6,
        Password = 7,
        EMail = 8,
        Section = 9,
        Button = 10,
        Title = 11
    }
}
