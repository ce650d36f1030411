using System.Collections.Generic;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.Services
{
    /// <summary>
    /// Implementations decide whether HasChanges becomes true after each operation; callers read it
    /// and then call ResetChanges.
    /// </summary>
    public interface IFilterHoldingService
    {
        bool HasChanges { get; }
        string SearchTerm { get; set; }
        
        /// <summary>
        /// Sets the tags
        /// </summary>
        void SetTags(IEnumerable<BaseTag> tags);
        /// <summary>
        /// A null or empty array clears the filter; RemoveTag matches tags by Id.
        /// </summary>
        void SetTags(BaseTag[] tags);

        /// <summary>
        /// Removes a tag from the filter
        /// Using the Id of the tag to remove it
        /// </summary>
        void RemoveTag(BaseTag tag);

        /// <summary>
        /// Get tags
        /// </summary>
        BaseTag[] GetTags();

        /// <summary>
        /// ResetTags clears the tags, ResetChanges clears only the flag, and Reset clears both
        /// along with the search term.
        /// </summary>
        void ResetTags();
        void ResetChanges();
        void Reset();
    }
}
