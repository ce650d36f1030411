/*
 * One page of results with paging totals and optional match counts; construction fails on null
 * data, so Data is always a list, possibly empty.
 */
using System.Collections.Generic;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    public class ApiResponse<TModel> where TModel : class
    {
        public IReadOnlyList<TModel> Data { get; }

        public int CurrentPage { get; }
        public int TotalItemsAvailable { get; }
        public int TotalPagesAvailable { get; }
        /// <summary>
        /// Both default to null when the caller omits them.
        /// </summary>
        public int? PerfectMatches { get; }
        public int? PartialMatches { get; }

        public ApiResponse(
            IReadOnlyList<TModel> data,
            int currentPage,
            int totalItemsAvailable,
            int totalPagesAvailable,
            int? perfectMatches = null,
            int? partialMatches = null)
        {
            // A null list is refused with DomainModelCreationException wrapping
            // EmptyListRequiredException, so pass an empty list for no results. Page and total
            // counts are stored unchecked.
            if (data == null)
            {
                throw new DomainModelCreationException<ApiResponse<TModel>>(
                    innerException: new EmptyListRequiredException(nameof(data)));
            }

            Data = data;
            CurrentPage = currentPage;
            TotalItemsAvailable = totalItemsAvailable;
            TotalPagesAvailable = totalPagesAvailable;
            PerfectMatches = perfectMatches;
            PartialMatches = partialMatches;
        }
    }
}
