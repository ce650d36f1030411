using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;

namespace Torrito.UserAccount.ViewModels
{
    /// <summary>
    /// View model class for user form fields.
    /// </summary>
    public class UserAccountLayoutFieldViewModel
    {
        /// <summary>
        /// The user form field instance from which the data are being bound.
        /// </summary>
        UserFormField _userFormField;

        /// <summary>
        /// Indicates whether this field should be displayed as a section.
        /// </summary>
        public bool IsSection { get; private set; }

        /// <summary>
        /// Gets the section name.
        /// </summary>
        public string SectionName { get; private set; }

        /// <summary>
        /// Indicates whether this field should be displayed as an action button.
        /// </summary>
        public bool IsActionButton { get; private set; }

        /// <summary>
        /// Indicates whether this field should be displayed as a title.
        /// </summary>
        public bool IsTitle { get; private set; }

        /// <summary>
        /// Gets the field label.
        /// </summary>
        public string Label
        {
            // Returns null when no field was given, which lets section and title rows be built
            // without a backing field.
            get { return _userFormField?.Label; }
        }

        /// <summary>
        /// Gets the field placeholder.
        /// </summary>
        public string Placeholder
        {
            get { return _userFormField?.Placeholder; }
        }

        /// <summary>
        /// Gets the field name.
        /// </summary>
        public string ModelName
        {
            get { return _userFormField?.ModelName; }
        }

        /// <summary>
        /// Gets the field type.
        /// </summary>
        public UserFormFieldTypeEnum FieldType
        {
            // Unlike Label, Placeholder and ModelName, this reads the field without a null check,
            // so a view model built with a null field throws here.
            get { return _userFormField.FieldType; }
        }

        /// <summary>
        /// Gets the field values when used.
        /// </summary>
        public System.Collections.Generic.List<KeyValueItem> ExclusiveListValues
        {
            // Same as FieldType: no null check, and the list is returned as held by the field, so
            // changes made through it reach the field itself.
            get { return _userFormField.ExclusiveListValues; }
        }

        /// <summary>
        /// Section, title and action-button rows can pass a null field; the flags are stored as
        /// given and are not checked against each other.
        /// </summary>
        public UserAccountLayoutFieldViewModel(
            UserFormField userFormField,
            string sectionName="",
            bool isSection = false,
            bool isActionButton = false,
            bool isTitle = false)
        {
            _userFormField = userFormField;
            SectionName = sectionName;
            IsSection = isSection;
            IsActionButton = isActionButton;
            IsTitle = isTitle;
        }
    }
}
