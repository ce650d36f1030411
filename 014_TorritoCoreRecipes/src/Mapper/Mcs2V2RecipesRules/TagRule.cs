/*
 * Chooses the model tag by the runtime type of the service tag and copies the fields that subtype
 * has. A null tag yields null. Any other subtype throws NotSupportedException naming its id and
 * type.
 */
using System;
using System.Threading;
using Torrito.Core.Mapper;
using Torrito.Core.Style.Model;
using dto = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    /// <summary>
    /// Maps a service tag to the model tag of its subtype (common, health or hidden).
    /// </summary>
    public class TagRule : BaseMappingRule<dto.Tag, model.BaseTag>
    {
        protected override model.BaseTag Map(dto.Tag source, CancellationToken ct = default(CancellationToken))
        {
            switch (source)
            {
                case null:
                    return null;
                case dto.CommonTag common:
                    // A blank color gives no HexColor. The icon and category image become URIs
                    // only when they are not blank.
                    return new model.CommonTag(common.Id, common.Name,
                        string.IsNullOrWhiteSpace(common.Color) ? null : new HexColor(common.Color),
                        ConvertIfNotNullOrWhiteSpace<Uri>(common.Icon), ConvertIfNotNullOrWhiteSpace<Uri>(common.CategoryImage),
                        common.CategoryName, common.CategoryOrder, common.SortOrder);
                case dto.HealthTag health:
                    // Health tags keep their comment and icon; hidden tags carry only an id and a
                    // name.
                    return new model.HealthTag(health.Id, health.Comment, ConvertIfNotNullOrWhiteSpace<Uri>(health.Icon), health.Name, health.SortOrder);
                case dto.HiddenTag hidden:
                    return new model.HiddenTag(hidden.Id, hidden.Name);
                default:
                    throw new NotSupportedException($"Tag with id {source.Id} has an unsupported type: {source.Type}");
            }
        }
    }
}
