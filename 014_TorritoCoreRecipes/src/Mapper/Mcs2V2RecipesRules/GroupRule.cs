/*
 * Turns one tag-group DTO into a TagGroup model, copying its id, name, expanded flag and sort
 * order and mapping its tags through the nested TagRule supplied by GetSupportedRules.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    using System.Collections.Generic;
    using System.Threading;
    using Torrito.Core.Mapper;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;

    /// <summary>
    /// Rule to map dto ListOfTagGroupsResponse element to tag group model
    /// </summary>
    public class GroupRule : BaseNestedMappingRule<Group, TagGroup>
    {
        protected override IEnumerable<IMappingRule> GetSupportedRules =>
            new List<IMappingRule>
            {
                new MapperBuilder().Create<TagRule>()
            };

        protected override TagGroup Map(Group source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            // Tags are converted from Tag DTOs to BaseTag models by the base class's ConvertList,
            // which also receives the cancellation token.
            return new TagGroup(
                source.Id,
                ConvertList<Tag, BaseTag>(source.Tags, ct),
                source.Name,
                source.IsExpanded,
                source.SortOrder);
        }
    }
}
