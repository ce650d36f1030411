#region using

using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;
using Torrito.Core.Style.Model;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Immutable tag carrying display data for a category listing. Only the id is validated; every
    /// other value may be null.
    /// </summary>
    [DataContract]
    public class CommonTag : BaseTag
    {

        public CommonTag(string id, string name, HexColor color, Uri icon, Uri categoryImage, string categoryName, int? categoryOrder, int? sortOrder) : base(id)
        {
            // The id must be non-blank before anything is stored. The failure reports name and
            // category name, because the id itself is unusable.
            if (string.IsNullOrWhiteSpace(id))
                throw new DomainModelCreationException<CommonTag>("name: " + name + ", categoryName: " + categoryName, new ArgumentNullException(nameof(id), $"{nameof(id)} must not be null or whitespace!"));
            Name = name;
            Color = color;
            Icon = icon;
            CategoryImage = categoryImage;
            CategoryName = categoryName;
            CategoryOrder = categoryOrder;
            SortOrder = sortOrder;
        }

        /// <summary>
        /// Color has no DataMember, so it is not part of the serialized contract.
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; }

        /// <summary>
        /// Color of this tag
        /// </summary>
        public HexColor Color { get; }

        /// <summary>
        /// the icon of this tag
        /// </summary>
        [DataMember(Name = "mobileIcon")]
        public Uri Icon { get; }

        /// <summary>
        /// the category image of this tag
        /// </summary>
        [DataMember(Name = "categoryImage")]
        public Uri CategoryImage { get; }

        /// <summary>
        /// The name of the tag's category
        /// </summary>
        [DataMember(Name = "categoryName")]
        public string CategoryName { get; }

        /// <summary>
        /// Category's order within the ranking
        /// </summary>
        [DataMember(Name = "categoryRank")]
        public int? CategoryOrder { get; }

        /// <summary>
        /// Sort order of the tag within a category
        /// </summary>
        [DataMember(Name = "itemRank")]
        public int? SortOrder { get; }
    }
}
