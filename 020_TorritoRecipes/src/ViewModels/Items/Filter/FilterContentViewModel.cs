/*
 * Wraps a group of tags as a list of toggleable filter items, turning each CommonTag into a
 * FilterViewModel that shares one toggle command. One constructor builds the list from a TagGroup
 * and a header id. The other builds it from a bare tag list for the search-results view, where
 * every filter starts checked and closable and no group or header is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.Style.Model;

namespace Torrito.Recipes.ViewModels.Items.Filter
{
    public class FilterContentViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Set to true only by the tag-list constructor, and stays false for content built from a
        /// group.
        /// </summary>
        public bool TagsOnSearchResultsView;

        TagGroup _tagGroup { get; set; }

        public List<FilterViewModel> Filters { get; private set; }

        /// <summary>
        /// Counted anew on each read, so three filters with two checked give 2; no change
        /// notification is raised for it.
        /// </summary>
        public int CheckedFilterCount => Filters.Count(item => item.IsChecked);

        /// <summary>
        /// Null when built from a bare tag list, since that constructor leaves the group unset.
        /// </summary>
        public string Id => _tagGroup?.Id;

        public string HeaderId { get; private set; }

        public FilterContentViewModel(TagGroup tagGroup, string headerId, ICommand<FilterViewModel> toggleFilterCommand)
        {
            _tagGroup = tagGroup ?? throw new ArgumentNullException($"{nameof(tagGroup)} null value is not allowed");

            HeaderId = headerId ?? throw new ArgumentNullException($"{nameof(headerId)} null value is not allowed");

            // Tags that are not CommonTag are dropped, and a group whose Tags is null gives an
            // empty list.
            Filters = tagGroup?.Tags?.OfType<CommonTag>().Select(item => new FilterViewModel(item, toggleFilterCommand))
                                                         .ToList() ?? new List<FilterViewModel>();
        }

        public FilterContentViewModel(IReadOnlyList<BaseTag> tags, ICommand<FilterViewModel> toggleFilterCommand)
        {
            // A null tag list gives an empty list, and HeaderId stays null on this path.
            Filters = tags?.OfType<CommonTag>().Select(item => new FilterViewModel(item, toggleFilterCommand, true, true))
                                         .ToList() ?? new List<FilterViewModel>();

            TagsOnSearchResultsView = true;
        }
    }
}
