/*
 * Supplies the VideoType-to-class table through the Mappings override: Recipe maps to RecipeVideo
 * and How_dash_To to HowToVideo.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Recipes.Dto;
using Newtonsoft.Json.Linq;

namespace Torrito.Core.Recipes.Converters
{
    public class VideoJsonConverter : AbstractTypeJsonConverter<Video, VideoType>
    {
        protected override IDictionary<VideoType, Type> Mappings => DefaultMappings;

        protected static readonly IDictionary<VideoType, Type> DefaultMappings;

        /// <summary>
        /// The static constructor builds the table once. Every instance returns that same shared
        /// dictionary.
        /// </summary>
        static VideoJsonConverter()
        {
            DefaultMappings = new Dictionary<VideoType, Type>
            {
                {VideoType.How_dash_To, typeof (HowToVideo)},
                {VideoType.Recipe, typeof (RecipeVideo)}
            };
        }
    }
}
