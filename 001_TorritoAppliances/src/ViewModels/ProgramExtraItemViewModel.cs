/*
 * Holds the display state of one program extra (title, description, whether it is selected and
 * whether it can be changed) as bindable properties. Each setter goes through SetProperty with the
 * property's name, so a bound view is told of the change. The generic subclass adds the extra's
 * type as a value-type key.
 */
using System;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.ViewModels.Extras;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// T must be a comparable value type, so ExtrasType can hold an enum member and is never null.
    /// </summary>
    public class ProgramExtraItemViewModel<T> : ProgramExtraItemViewModel, ISelectableListItem
               where T : struct, IComparable
    {
        /// <summary>
        /// Art des Extras.
        /// </summary>
        private T _extrasType;
        public T ExtrasType
        {
            get { return _extrasType; }
            set { this.SetProperty(ref _extrasType, value, "ExtrasType"); }
        }
    }

    public class ProgramExtraItemViewModel : ViewModelBase
    {
        /// <summary>
        /// The base receives null as its dispatcher; the cast selects the base constructor overload
        /// that takes an IMainThreadDispatcher.
        /// </summary>
        public ProgramExtraItemViewModel()
            : base((IMainThreadDispatcher)null)
        {
        }

        /// <summary>
        /// Beschreibung.
        /// </summary>
        private string _description;
        public string Description
        {
            get { return _description; }
            set { this.SetProperty(ref _description, value, "Description"); }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set { this.SetProperty(ref _isSelected, value, "IsSelected"); }
        }

        /// <summary>
        /// Bezeichnung.
        /// </summary>
        private string _title;
        public string Title
        {
            get { return _title; }
            set { this.SetProperty(ref _title, value, "Title"); }
        }

        /// <summary>
        /// Freischaltstatus.
        /// </summary>
        private bool _isWriteable;
        public bool IsWriteable
        {
            get { return _isWriteable; }
            set { this.SetProperty(ref _isWriteable, value, "IsWriteable"); }
        }
    }
}
