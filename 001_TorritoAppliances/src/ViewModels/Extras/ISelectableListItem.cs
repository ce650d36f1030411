/*
 * Contract for list items with settable title, description and selection flag.
 */
namespace Torrito.Appliances.ViewModels.Extras
{
    public interface ISelectableListItem
    {
        string Title { get; set; }
        string Description { get; set; }
        bool IsSelected { get; set; }
    }
}
