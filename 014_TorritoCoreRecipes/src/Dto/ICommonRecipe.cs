/*
 * Declares, for use inside this assembly only, the recipe members that implementers share:
 * creator, durations, tags, ratings, videos and display data.
 */
namespace Torrito.Core.Recipes.Dto
{
    internal interface ICommonRecipe
    {
        CreatorType Creator { get; set; }

        Duration[] Durations { get; set; }

        string Id { get; set; }

        /// <summary>
        /// This is nullable, so a favorite state can be absent, which is distinct from false.
        /// </summary>
        bool? IsFavorite { get; set; }

        string MainTagId { get; set; }

        Ratings Ratings { get; set; }

        string ReleaseDate { get; set; }

        Tag[] Tags { get; set; }

        string ThumbnailImage { get; set; }

        string Title { get; set; }

        Video[] Videos { get; set; }
    }
}
