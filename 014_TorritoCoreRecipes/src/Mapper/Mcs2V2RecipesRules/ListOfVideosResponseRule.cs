/*
 * Maps a video list response DTO to an ApiResponse of BaseVideo models, running each Data element
 * through a VideoRule created in Initialize and copying paging values from Meta. Initialize must
 * be called before Map.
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

    public class ListOfVideosResponseRule :
        BaseMappingRule<ListOfVideosResponse, ApiResponse<BaseVideo>>
    {
        /// <summary>
        /// Reused for all elements; null until Initialize runs.
        /// </summary>
        private VideoRule _videoRule;

        public override void Initialize()
        {
            base.Initialize();
            _videoRule = new MapperBuilder().Create<VideoRule>();
        }

        public override ApiResponse<BaseVideo> Map(
            ListOfVideosResponse source,
            bool throwOnError = true,
            CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            IList<BaseVideo> data;
            // Unlike the other list rules, a missing or empty Data gives an empty List rather than
            // an array; List also implements IReadOnlyList, so the later cast holds.
            if (source.Data == null || !source.Data.Any())
            {
                data = new List<BaseVideo>();
            }
            else
            {
                data = new List<BaseVideo>(source.Data.Length);
                foreach (var dtoElement in source.Data)
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        // Videos mapped to null fail the type test and are left out.
                        if (_videoRule.Map(dtoElement, true, ct) is BaseVideo
                            modelElement)
                        {
                            data.Add(modelElement);
                        }
                    }
                    catch (Exception ex)
                    {
                        // With throwOnError the caught exception is thrown again; otherwise the
                        // element is dropped and the rest still map.
                        if (throwOnError)
                        {
                            throw ex;
                        }
                    }
                }
            }

            ct.ThrowIfCancellationRequested();

            // Meta must be present, since its page, count, pages and match counts are read
            // directly.
            return new ApiResponse<BaseVideo>(
                (IReadOnlyList<BaseVideo>)data,
                source.Meta.Page,
                source.Meta.Count,
                source.Meta.Pages,
                source.Meta.PerfectMatches,
                source.Meta.PartialMatches);
        }

        protected override ApiResponse<BaseVideo> Map(ListOfVideosResponse source, CancellationToken ct = default(CancellationToken))
        {
            throw new NotImplementedException();
        }
    }
}
