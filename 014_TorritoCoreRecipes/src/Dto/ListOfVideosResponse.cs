namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Specializes BaseListResponse with the abstract Video type, so each item is read through the
    /// VideoJsonConverter set on Video.
    /// </summary>
    public class ListOfVideosResponse : BaseListResponse<Video>
    {
    }
}
