/*
 * Pairs a search result, which may be null, with the MatchType describing how it was found.
 */
using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class SearchResult<TResult> where TResult : class
    {
        /// <summary>
        /// A null result is allowed only together with MatchType.None. A null result with any other
        /// match type throws DomainModelCreationException. The class constraint on TResult is what
        /// makes the null comparison possible.
        /// </summary>
        public SearchResult(TResult result, MatchType matchType)
        {
            // None with a non-null result is not rejected.
            if (result == null && matchType != MatchType.None)
                throw new DomainModelCreationException<SearchResult<TResult>>("N/A",
                    new ArgumentException($"Result is null but matchType is {matchType}. I don't like that!", nameof(matchType)));

            Result = result;
            MatchType = matchType;
        }

        [DataMember(Name = "result")]
        public TResult Result { get; }

        [DataMember(Name = "matchType")]
        public MatchType MatchType { get; }
    }
}
