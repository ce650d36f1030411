/*
 * Holds a fixed label and a changeable value that notifies bindings when set.
 */
using Torrito.Core.ComponentModel;

namespace Torrito.Application.Base.ViewModels.ListItems
{
    /// <summary>A list row that shows a name and its value.</summary>
    public class KeyValueItemViewModel : PropertyChangedBase
    {
        private string _value;

        public KeyValueItemViewModel(string key, string value)
        {
            Key = key;
            _value = value;
        }

        public string Key { get; }

        public string Value
        {
            get => _value;
            // Notifies on every set, even when the value is unchanged; the constructor writes the
            // field directly, so creating the row notifies nothing.
            set
            {
                _value = value;
                RaisePropertyChanged();
            }
        }
    }
}
