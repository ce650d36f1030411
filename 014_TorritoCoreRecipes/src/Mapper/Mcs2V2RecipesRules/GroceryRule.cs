/*
 * Maps a service grocery into the model. The id and comment are copied, while the name and the
 * unit are each converted by the registered plural forms rule. A null grocery yields null.
 */
using System.Collections.Generic;
using System.Threading;
using Torrito.Core.Mapper;
using dto = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    /// <summary>
    /// Maps a grocery with its plural name and unit.
    /// </summary>
    public class GroceryRule : BaseNestedMappingRule<dto.Grocery, model.Grocery>
    {
        protected override IEnumerable<IMappingRule> GetSupportedRules =>
            new IMappingRule[] { new MapperBuilder().Create<PluralFormsRule>() };

        protected override model.Grocery Map(dto.Grocery source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null) { return null; }

            // The rule is found by its source and target types among those registered in
            // GetSupportedRules.
            var pluralFormsRule = GetRule<dto.PluralForms, model.PluralForms>();
            return new model.Grocery(source.Id, source.Comment, pluralFormsRule.Map(source.Name, true, ct), pluralFormsRule.Map(source.Unit, true, ct));
        }
    }
}
