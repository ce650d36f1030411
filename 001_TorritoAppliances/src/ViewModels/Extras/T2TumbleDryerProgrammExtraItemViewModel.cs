/*
 * A bindable list entry for a tumble dryer program extra, holding a title, a description, a
 * T2TumbleDryerExtraType value and a selection flag. Each setter goes through SetProperty so bound
 * views learn of changes. Implementing ISelectableListItem lets it serve as the item type of
 * ExtrasSelectViewModel.
 */
namespace Torrito.Appliances.ViewModels.Extras
{
using Core.Model.ProgrammSelection;
using Application.Base.ViewModels;


    public class T2TumbleDryerProgrammExtraItemViewModel : ViewModelBase, ISelectableListItem
    {
        private string _description;
        private bool _isSelected;
        private string _title;
        private T2TumbleDryerExtraType _extrasType;

        public string Description
        {
            get { return _description; }
            set
            {
                SetProperty(ref _description, value);
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public T2TumbleDryerExtraType ExtrasType
        {
            get { return _extrasType; }
            set { SetProperty(ref _extrasType, value); }
        }

        public T2TumbleDryerProgrammExtraItemViewModel() : base(null)
        {
        }
    }
}
