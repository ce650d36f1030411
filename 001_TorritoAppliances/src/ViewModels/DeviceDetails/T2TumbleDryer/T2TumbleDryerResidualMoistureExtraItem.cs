/*
 * A bindable list entry for a tumble dryer residual moisture extra. It holds a title, a
 * description, a ResidualMoistureLevel value and a selection flag, and each setter goes through
 * SetProperty so bound views are notified. Because it implements ISelectableListItem, it can serve
 * as the item type of ExtrasSelectViewModel.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.T2TumbleDryer
{
using Core.Model.ProgrammSelection;
using Extras;
using Application.Base.ViewModels;

    public class T2TumbleDryerResidualMoistureExtraItem : ViewModelBase, ISelectableListItem
    {
        private bool _isSelected;
        private string _title;
        private ResidualMoistureLevel _extrasType;
        private string _description;

        public T2TumbleDryerResidualMoistureExtraItem() : base(null)
        {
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

        public ResidualMoistureLevel ExtrasType
        {
            get { return _extrasType; }
            set { SetProperty(ref _extrasType, value); }
        }

        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value); }
        }
    }
}
