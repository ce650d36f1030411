#region using

using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Not Identifiable: TagId links to a tag rather than naming this item. Title, description and
    /// image are optional.
    /// </summary>
    [DataContract]
    public class HealthEncyclopediaItem
    {
        public HealthEncyclopediaItem(string tagId, string title, string description, Uri image)
        {
            // A blank tag id would leave the item unlinkable, so it is rejected. The error context
            // carries the title instead.
            if (string.IsNullOrWhiteSpace(tagId))
                throw new DomainModelCreationException<HealthEncyclopediaItem>(
                    $"healthEncyclopediaItem Title: {title}, ",
                    new ArgumentNullException(nameof(tagId), "id must not be null or whitespace!"));
            TagId = tagId;
            Title = title;
            Image = image;
            Description = description;
        }

        /// <summary>
        ///     the link to the tag
        /// </summary>
        [DataMember(Name = "tagId")]
        public string TagId { get; }

        /// <summary>
        ///     the title of the health encyclopedia item
        /// </summary>
        [DataMember(Name = "title")]
        public string Title { get; }

        /// <summary>
        ///     the description of the health encyclopedia item
        /// </summary>
        [DataMember(Name = "description")]
        public string Description { get; }

        /// <summary>
        ///     the image of the health encyclopedia item
        /// </summary>
        [DataMember(Name = "image")]
        public Uri Image { get; }
    }
}
