/*
 * Base for screens that show a list of selectable extras: the list lives in Extras, and subclasses
 * decide in ToggleSelection how one item's selection changes. The parameterless constructor passes
 * a new empty list, so Extras starts non-null unless null is passed explicitly.
 */
namespace Torrito.Appliances.ViewModels.Extras
{
using System.Collections.Generic;
using System.Threading.Tasks;
using Core.Model.ProgrammSelection;
using Application.Base.ViewModels;

    public abstract class ExtrasSelectViewModel<T> : ViewModelBase
        where T : ISelectableListItem
    {
        private List<T> _extras;

        public ExtrasSelectViewModel()
            :this(new List<T>())
        {
        }

        public ExtrasSelectViewModel(List<T> preselectedItems) : base(null)
        {
            Extras = preselectedItems;
        }

        public List<T> Extras
        {
            get { return _extras; }
            set { SetProperty(ref _extras, value); }
        }

        public abstract Task ToggleSelection(T item);
    }
}
