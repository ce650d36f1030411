/*
 * Maps a tag group list response to an ApiResponse of TagGroup models, converting each element of
 * Data with a GroupRule created in Initialize, which in turn maps each group's tags. Paging values
 * come straight from the response Meta. Initialize has to run before Map.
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

    public class ListOfTagGroupsResponseRule :
        BaseMappingRule<ListOfTagGroupsResponse, ApiResponse<TagGroup>>
    {
        private GroupRule _rule;

        public override void Initialize()
        {
            base.Initialize();
            _rule = new MapperBuilder().Create<GroupRule>();
        }

        public override ApiResponse<TagGroup> Map(
            ListOfTagGroupsResponse source,
            bool throwOnError = true,
            CancellationToken ct = default(CancellationToken))
        {

            if (source == null)
            {
                return null;
            }
            
            IList<TagGroup> data;
            // A missing or empty Data gives an empty TagGroup array, and the Meta values are still
            // copied.
            if (source.Data == null || !source.Data.Any())
            {
                data = new TagGroup[0];
            }
            else
            {
                data = new List<TagGroup>(source.Data.Length);
                foreach (var dtoElement in source.Data)
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        // A group that maps to null, for example a null element in Data, is not
                        // added.
                        if (_rule.Map(dtoElement, true, ct) is TagGroup modelElement)
                        {
                            data.Add(modelElement);
                        }
                    }
                    catch (Exception)
                    {
                        // When throwOnError is false a failing group is skipped, so a response of
                        // five groups with one bad one yields four.
                        if (throwOnError)
                        {
                            throw;
                        }
                    }
                }
            }

            // Checked again after the loop so that a cancellation arriving after the last element
            // still throws rather than returning a result.
            ct.ThrowIfCancellationRequested();

            return new ApiResponse<TagGroup>(
                (IReadOnlyList<TagGroup>)data,
                source.Meta.Page,
                source.Meta.Count,
                source.Meta.Pages,
                source.Meta.PerfectMatches,
                source.Meta.PartialMatches);
        }

        protected override ApiResponse<TagGroup> Map(ListOfTagGroupsResponse source, CancellationToken ct = default(CancellationToken))
        {
            throw new NotImplementedException();
        }
    }
}
