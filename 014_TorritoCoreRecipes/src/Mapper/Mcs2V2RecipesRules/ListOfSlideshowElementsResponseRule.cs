/*
 * Maps a slideshow list response DTO to an ApiResponse, converting each entry of its Data array
 * with a SlideshowElementRule created in Initialize and copying the paging figures from its Meta.
 * Initialize must run first so that the rule exists. Only the overload taking throwOnError does
 * the mapping.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Torrito.Core.Mapper;
    using Torrito.Core.Recipes.Mapper;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;

    public class ListOfSlideshowElementsResponseRule :
        BaseMappingRule<ListOfSlideshowElementsResponse, ApiResponse<Torrito.Core.Model.Model.RecipesModels.SlideshowElement>>
    {
        /// <summary>
        /// Created in Initialize and reused for every element of Data.
        /// </summary>
        private SlideshowElementRule _rule;

        public override void Initialize()
        {
            base.Initialize();
            _rule = new MapperBuilder().Create<SlideshowElementRule>();
        }

        public override ApiResponse<Torrito.Core.Model.Model.RecipesModels.SlideshowElement> Map(
            ListOfSlideshowElementsResponse source,
            bool throwOnError = true,
            CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            IList<Torrito.Core.Model.Model.RecipesModels.SlideshowElement> data;
            // Null and empty Data are treated alike and give an empty array; nothing is added to
            // it, since an array cannot grow through IList.
            if (source.Data == null || !source.Data.Any())
            {
                data = new Torrito.Core.Model.Model.RecipesModels.SlideshowElement[0];
            }
            else
            {
                data = new List<Torrito.Core.Model.Model.RecipesModels.SlideshowElement>(source.Data.Length);
                foreach (var dtoElement in source.Data)
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        // Elements that map to null fail the type pattern and are skipped, so the
                        // response may hold fewer items than Data.
                        if (_rule.Map(dtoElement, true, ct) is Torrito.Core.Model.Model.RecipesModels.SlideshowElement
                            modelElement)
                        {
                            data.Add(modelElement);
                        }
                    }
                    catch (Exception)
                    {
                        // When throwOnError is true the caught exception is rethrown; otherwise
                        // the element is dropped and the loop goes on.
                        if (throwOnError)
                        {
                            throw;
                        }
                    }
                }
            }

            ct.ThrowIfCancellationRequested();

            // Meta is read without a null check, so it must be present; the count passed is
            // Meta.Count, not the number of mapped elements.
            return new ApiResponse<Torrito.Core.Model.Model.RecipesModels.SlideshowElement>(
                (IReadOnlyList<Torrito.Core.Model.Model.RecipesModels.SlideshowElement>)data,
                source.Meta.Page,
                source.Meta.Count,
                source.Meta.Pages,
                source.Meta.PerfectMatches,
                source.Meta.PartialMatches);
        }

        protected override ApiResponse<Torrito.Core.Model.Model.RecipesModels.SlideshowElement> Map(
            ListOfSlideshowElementsResponse source,
            CancellationToken ct = default(CancellationToken))
        {
            throw new NotImplementedException();
        }
    }
}
