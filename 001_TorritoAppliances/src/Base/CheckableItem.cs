/*
 * A list entry that pairs a display title and description with a selection flag, an enabled flag
 * and a value of type T, all settable after construction.
 */
using Torrito.Appliances.ViewModels.Extras;

namespace Torrito.Appliances.Base
{
    public class CheckableItem<T> : ISelectableListItem
    {
        public string Title
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public bool IsSelected
        {
            get;
            set;
        }

        public bool IsEnabled
        {
            get;
            set;
        }

        public T Value
        {
            get;
            set;
        }

        /// <summary>
        /// Copies each argument into its property unchanged; no argument is checked.
        /// </summary>
        public CheckableItem(string title, string description, bool isSelected, bool isEnabled, T value)
        {
            Title = title;
            Description = description;
            IsSelected = isSelected;
            IsEnabled = isEnabled;
            Value = value;
        }
    }
}
