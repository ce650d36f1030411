/*
 * Names the two kinds of section header: favourites and inventory.
 */
namespace Torrito.Order.ViewModels.ForeignOrder
{
    public enum SectionHeaderType
    {
        Favourite,
        Inventory
    }
}
