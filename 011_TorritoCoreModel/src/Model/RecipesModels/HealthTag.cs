using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Health tag with a description, icon and rank. Only the id is validated.
    /// </summary>
    [DataContract]
    public class HealthTag : BaseTag
    {
        public HealthTag(string id, string comment, Uri icon, string name, int? sortOrder) : base(id)
        {
            // The creation error is typed with CommonTag, not HealthTag.
            if (string.IsNullOrWhiteSpace(id))
                throw new DomainModelCreationException<CommonTag>("name: " + name + ", comment: " + comment, new ArgumentNullException(nameof(id), $"{nameof(id)} must not be null or whitespace!"));
            Comment = comment;
            Icon = icon;
            Name = name;
            SortOrder = sortOrder;
        }

        /// <summary>
        ///     Description of this health aspect
        /// </summary>
        [DataMember(Name = "description")]
        public string Comment { get; }

        /// <summary>
        ///     the icon of this tag
        /// </summary>
        [DataMember(Name = "mobileIcon")]
        public Uri Icon { get; }

        /// <summary>
        ///     the name of this tag
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; }

        /// <summary>
        ///     Sort order of the tag within the health section
        /// </summary>
        [DataMember(Name = "rank")]
        public int? SortOrder { get; }
    }
}
