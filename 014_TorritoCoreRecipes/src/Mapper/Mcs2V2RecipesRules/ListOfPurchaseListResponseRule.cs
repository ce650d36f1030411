/*
 * Maps a purchase list DTO to an ApiResponse of purchase list entries, passing each element of its
 * List array through a PurchaseListEntryRule built with the API environment. The environment is
 * required at construction and is only handed on to that entry rule. Entries that map to null,
 * such as those whose recipe maps to null, are left out, and any element failure stops the
 * mapping.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    using Torrito.Core.Mapper;
    using Torrito.Core.Model.Exceptions;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;
    using Torrito.Core.Recipes.Environment;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using PurchaseList = Torrito.Core.Recipes.Dto.PurchaseList;

    public class ListOfPurchaseListResponseRule :
        BaseMappingRule<PurchaseList, ApiResponse<Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry>>
    {
        private readonly PurchaseListEntryRule _purchaseListEntryRule;

        public ListOfPurchaseListResponseRule(IApiEnvironment env)
        {
            if (env == null)
            {
                throw new ArgumentNullException("env");
            }

            _purchaseListEntryRule = new MapperBuilder().Create<PurchaseListEntryRule>(env);
        }

        protected override ApiResponse<Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry> Map(PurchaseList source,
            CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            IList<Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry> purchaseLists;
            // A null or empty List gives an empty array, so callers get an empty response rather
            // than null.
            if (source.List == null || !source.List.Any())
            {
                // ReSharper disable once RedundantArrayCreationExpression
                purchaseLists = new Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry[] { };
            }
            else
            {
                purchaseLists = new List<Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry>(source.List.Length);
                foreach (var dtoElement in source.List)
                {
                    ct.ThrowIfCancellationRequested();
                    try
                    {
                        if (_purchaseListEntryRule.Map(dtoElement, true, ct) is Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry
                            modelElement)
                        {
                            purchaseLists.Add(modelElement);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure is rewrapped as a ConversionException carrying only the
                        // inner message, whatever caused it, including a cancellation raised
                        // inside the entry rule.
                        throw new ConversionException("Could not map dtoElement: dtoElement with Message: " + ex.Message);
                    }
                }
            }

            ct.ThrowIfCancellationRequested();

            // Page 0, the number of mapped entries and a single page go where the paged rules pass
            // the response meta; four entries with one skipped give a count of 3.
            return new ApiResponse<Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry>((IReadOnlyList<Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry>)purchaseLists, 0, purchaseLists.Count, 1, default(int?), default(int?));
        }
    }
}
