/*
 * Builds a model slideshow element from the service one. The image and target URIs are converted
 * only when they are not blank, and the tag is mapped by the registered TagRule. A null element
 * yields null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Torrito.Core.Mapper;
using dto = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    /// <summary>
    /// Maps one slideshow element; its optional tag goes through the TagRule.
    /// </summary>
    public class SlideshowElementRule : BaseNestedMappingRule<dto.SlideshowElement, model.SlideshowElement>
    {
        protected override IEnumerable<IMappingRule> GetSupportedRules =>
            new IMappingRule[] { new MapperBuilder().Create<TagRule>() };

        protected override model.SlideshowElement Map(dto.SlideshowElement source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null) { return null; }

            // The mapped tag is cast to CommonTag. A null tag stays null, but a health or hidden
            // tag makes the cast throw InvalidCastException.
            var tag = (model.CommonTag)GetRule<dto.Tag, model.BaseTag>().Map(source.Tag, true, ct);
            return new model.SlideshowElement(
                ConvertIfNotNullOrWhiteSpace<Uri>(source.ImageUri),
                tag,
                ConvertIfNotNullOrWhiteSpace<Uri>(source.TargetUri),
                source.Title);
        }
    }
}
