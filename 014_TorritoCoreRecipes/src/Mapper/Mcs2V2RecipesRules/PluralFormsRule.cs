/*
 * Converts a DTO plural-forms set into the model PluralForms, or a null DTO into null. The model
 * constructor receives Other first, then Few, Many, One, Two and Zero, an order that differs from
 * how the values are read.
 */
using Torrito.Core.Mapper;
using Torrito.Core.Recipes.Dto;
using Torrito.Core.Recipes.Extensions;
using System.Threading;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    public class PluralFormsRule : BaseMappingRule<PluralForms, Model.Model.RecipesModels.PluralForms>
    {
        protected override Model.Model.RecipesModels.PluralForms Map(PluralForms source, CancellationToken ct = default)
        {
            if (source == null) { return null; }

            var zero = source.Zero;
            var one = source.One;
            var two = source.Two;
            var few = source.Few;
            var many = source.Many;

            return new Model.Model.RecipesModels.PluralForms(source.Other, few, many, one, two, zero);
        }
    }
}
