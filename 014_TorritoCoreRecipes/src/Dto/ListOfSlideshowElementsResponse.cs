namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Specializes BaseListResponse so that its items are SlideshowElement entries.
    /// </summary>
    public class ListOfSlideshowElementsResponse : BaseListResponse<SlideshowElement>
    {
    }
}
