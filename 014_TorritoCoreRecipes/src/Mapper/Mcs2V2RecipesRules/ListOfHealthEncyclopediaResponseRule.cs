/*
 * Maps a plain list of health encyclopedia DTOs to an ApiResponse, passing each item through a
 * HealthEncyclopediaRule created in Initialize, which must run before Map. Only the overload
 * taking throwOnError does the mapping. Items that map to null are left out, and a failing item
 * either aborts the mapping with a ConversionException or is dropped.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    using Torrito.Core.Mapper;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Torrito.Core.Model.Exceptions;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;
    using Torrito.Core.Recipes.Mapper;

    public class ListOfHealthEncyclopediaResponseRule : BaseMappingRule<List<Torrito.Core.Recipes.Dto.HealthEncyclopediaItem>,
        ApiResponse<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem>>
    {
        /// <summary>
        /// Reused for every item; null until Initialize runs.
        /// </summary>
        private HealthEncyclopediaRule _rule;
        public override void Initialize()
        {
            base.Initialize();
            _rule = new MapperBuilder().Create<HealthEncyclopediaRule>();
        }

        public override ApiResponse<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem> Map(
            List<Torrito.Core.Recipes.Dto.HealthEncyclopediaItem> source,
            bool throwOnError = true,
            CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            IList<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem>
                data;
            // An empty list yields an empty array, which serves as both IList and IReadOnlyList
            // and is never added to.
            if (!source.Any())
            {
                // ReSharper disable once RedundantArrayCreationExpression
                data = new Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem[] { };
            }
            else
            {
                data = new List<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem>(source.Count());
                foreach (var dtoElement in source)
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        // The type pattern fails on null, so an item the item rule maps to null is
                        // skipped: three DTOs with one null result give a list of two.
                        if (_rule.Map(dtoElement, true, ct) is Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem
                            modelElement)
                        {
                            data.Add(modelElement);
                        }
                    }
                    catch (Exception ex)
                    {
                        // With throwOnError false, a failing item is dropped and mapping goes on
                        // with the next one.
                        if (throwOnError)
                        {
                            throw new ConversionException("Could not map dtoElement: dtoHealthEncyclopedia with Message: " + ex.Message);
                        }
                    }
                }
            }

            ct.ThrowIfCancellationRequested();

            // A plain list carries no paging data, so zeros and nulls fill the places where the
            // other list rules pass the response meta's values.
            return new ApiResponse<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem>((IReadOnlyList<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem>)data, 0, 0, 0, default(int?), default(int?));
        }

        protected override ApiResponse<Torrito.Core.Model.Model.RecipesModels.HealthEncyclopediaItem> Map(List<Torrito.Core.Recipes.Dto.HealthEncyclopediaItem> source, CancellationToken ct = default(CancellationToken))
        {
            throw new NotImplementedException();
        }
    }
}
