/*
 * Converts one health encyclopedia DTO into the model type of the same name, copying tag id, title
 * and description. A null DTO gives null, which the list rule then leaves out of its response.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    using Torrito.Core.Mapper;
    using System.Threading;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;

    public class HealthEncyclopediaRule : BaseMappingRule<Torrito.Core.Recipes.Dto.HealthEncyclopediaItem, Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem>
    {
        protected override Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem Map(Torrito.Core.Recipes.Dto.HealthEncyclopediaItem source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            // The image string goes through ConvertIfNotNullOrWhiteSpace to become a Uri instead
            // of being parsed here.
            return new Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem(
                source.TagId,
                source.Title,
                source.Description,
                ConvertIfNotNullOrWhiteSpace<System.Uri>(source.Image));
        }
    }
}
