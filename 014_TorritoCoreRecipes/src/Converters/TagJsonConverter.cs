/*
 * Concrete converter for Tag that maps each TagType to the Tag subclass created when that type
 * value appears in the JSON.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Recipes.Dto;

namespace Torrito.Core.Recipes.Converters
{
    public class TagJsonConverter : AbstractTypeJsonConverter<Tag, TagType>
    {
        /// <summary>
        /// Static and shared by every instance; a TagType missing here makes GetTargetType throw
        /// InvalidOperationException.
        /// </summary>
        protected static readonly IDictionary<TagType, Type> DefaultMappings = new Dictionary<TagType, Type>
        {
            { TagType.Common, typeof(CommonTag) },
            { TagType.Health, typeof(HealthTag) },
            { TagType.Hidden, typeof(HiddenTag) }
        };

        protected override IDictionary<TagType, Type> Mappings
        {
            get { return DefaultMappings; }
        }
    }
}
