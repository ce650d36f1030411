/*
 * Holds a tag filter and search term in memory. HasChanges records whether the tags were altered
 * since the last ResetChanges.
 */
using System.Linq;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.Services
{
    public class FilterHoldingService : IFilterHoldingService
    {
        private BaseTag[] _tags;
        private string _searchTerm;

        public string SearchTerm
        {
            get => _searchTerm;
            set => _searchTerm = value;
        }

        public bool HasChanges { get; private set; }

        public BaseTag[] GetTags() => _tags;

        public void RemoveTag(BaseTag tag)
        {
            // A null tag or no stored tags counts as no change.
            if (tag == null || _tags == null || !_tags.Any())
            {
                HasChanges = false;
                return;
            }

            // Removes every tag sharing the Id. If none remain, _tags becomes null, not empty.
            // HasChanges turns true even when no tag matched.
            var changedTags = _tags.Where(element => element.Id != tag.Id).ToArray();
            _tags = changedTags.Any() ? changedTags : null;
            HasChanges = true;
        }

        public void Reset()
        {
            // Order matters: ResetTags runs last, so Reset leaves HasChanges true when tags
            // existed.
            ResetChanges();
            ResetTags();
            _searchTerm = null;
        }

        public void ResetChanges() => HasChanges = false;

        public void ResetTags()
        {
            // A null _tags gives null == true, i.e. false.
            HasChanges = true == _tags?.Any();
            _tags = null;
        }

        public void SetTags(System.Collections.Generic.IEnumerable<BaseTag> tags)
        {
            SetTags(tags?.ToArray());
        }

        public void SetTags(BaseTag[] tags)
        {
            HasChanges = true;
            _tags = tags;
        }
    }
}
