/*
 * Maps service servings to the model. The unit goes through the plural forms rule, while the
 * scalable flag and the quantity range are copied as they are. A null source yields null.
 */
using System.Collections.Generic;
using System.Threading;
using Torrito.Core.Mapper;
using dto = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    /// <summary>
    /// Maps the servings of a recipe or a purchase list entry.
    /// </summary>
    public class ServingsRule : BaseNestedMappingRule<dto.Servings, model.Servings>
    {
        protected override IEnumerable<IMappingRule> GetSupportedRules =>
            new IMappingRule[] { new MapperBuilder().Create<PluralFormsRule>() };

        protected override model.Servings Map(dto.Servings source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null) { return null; }

            // The plural forms rule is the one registered in GetSupportedRules, looked up by its
            // source and target types.
            var unit = GetRule<dto.PluralForms, model.PluralForms>().Map(source.Unit, true, ct);
            return new model.Servings(source.IsScalable, unit, source.Quantity, source.QuantityUpTo);
        }
    }
}
