/*
 * Builds a named group of tags, checking id, tags and name in that order and reporting only the
 * first failure, wrapped in DomainModelCreationException together with the id. The base
 * constructor receives the id before these checks run.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    public class TagGroup : Identifiable<string>
    {
        public Nullable<bool> IsExpanded { get; set; }
        public string Name { get; set; }
        public Nullable<int> SortOrder { get; set; }
        public List<BaseTag> Tags { get; set; }
        public TagGroup(string id, IReadOnlyList<BaseTag> tags, string name, Nullable<bool> isExpanded = null, Nullable<int> sortOrder = null)
        : base(id)
        {
            Exception exception = null;
            if (String.IsNullOrWhiteSpace(id))
            {
                 exception = new ArgumentNullException("id", "id must not be null or whitespace!");
            }
            else if (tags == null)
            {
                 exception = new EmptyListRequiredException("tags");
            }
            else if (string.IsNullOrWhiteSpace(name))
            {
                 exception = new ArgumentException("Please provide a tag group name", "name");
            }

            if (exception != null)
            {
                throw new DomainModelCreationException<TagGroup>(id, exception);
            }

            // Copies the tags into a new list, so later changes to the caller's collection do not
            // reach the group; an empty collection is accepted, and only null is rejected.
            this.Tags = new List<BaseTag>(tags);
            this.Name = name;
            this.IsExpanded = isExpanded;
            this.SortOrder = sortOrder;
        }
    }
}
