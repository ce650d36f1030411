/*
 * Turns a video DTO into either a model RecipeVideo or a model HowToVideo, chosen by the DTO's
 * Type. The switch casts the source to the matching DTO subtype to read its Description. The model
 * is then created through Activator.CreateInstance with one shared argument list, so both model
 * types need a constructor taking id, description, preview URI, duration, title and video URI in
 * that order.
 */
using Torrito.Core.Mapper;
using Torrito.Core.Recipes.Dto;
using System;
using System.Linq.Expressions;
using System.Threading;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    public class VideoRule : BaseMappingRule<Video, Model.Model.RecipesModels.BaseVideo>
    {
        protected override Model.Model.RecipesModels.BaseVideo Map(Video source, CancellationToken ct = default)
        {
            if (source == null) { return null; }

            string description = null;
            Type targetType = null;
            switch (source.Type)
            {
                case VideoType.Recipe:
                    description = ((RecipeVideo)source).Description;
                    targetType = typeof(Model.Model.RecipesModels.RecipeVideo);
                    break;
                case VideoType.How_dash_To:
                    description = ((HowToVideo)source).Description;
                    targetType = typeof(Model.Model.RecipesModels.HowToVideo);
                    break;
                default:
                    // Any other Type value stops mapping with an exception that names the video id
                    // and its type.
                    throw new NotSupportedException($"Video with id {source.Id} has an unsupported video type: {source.Type}");
            }

            ct.ThrowIfCancellationRequested();

            // Seconds becomes a TimeSpan, so 90 gives one minute thirty seconds. Both URI strings
            // go through the base rule's ConvertIfNotNullOrWhiteSpace.
            return (Model.Model.RecipesModels.BaseVideo)Activator.CreateInstance(
                                                                targetType,
                                                                source.Id,
                                                                description,
                                                                ConvertIfNotNullOrWhiteSpace<Uri>(source.PreviewImage),
                                                                TimeSpan.FromSeconds(source.Seconds),
                                                                source.Title,
                                                                ConvertIfNotNullOrWhiteSpace<Uri>(source.VideoUri));
        }
    }
}
