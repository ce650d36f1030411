/*
 * Wraps the recipe backend's HTTP endpoints. It reads recipe searches and listings, single
 * recipes, the slideshow, tag groups, videos and health encyclopedia entries, and it writes
 * ratings, notes, favorites, purchase list changes and appliance programs. Each method asks the
 * injected API environment for a resource URI, adds query parameters through a QueryBuilder, and
 * then either reads through the caching client with an expiration the environment supplies or
 * writes through the plain REST client. Read bodies are deserialized into DTOs with the
 * environment's JSON settings and converted to model types by a mapper built once in the
 * constructor. Most methods wrap URI-building failures in RequestPreparationFailedException and
 * deserialization or mapping failures in ResponseProcessingFailedException. Write methods either
 * throw UnexpectedHttpStatusException on an unexpected status or report success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Common;
using Torrito.Core.Recipes.Dto;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Exceptions;
using Torrito.Core.Mapper;
using Newtonsoft.Json;
using PurchaseListEntry = Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry;
using SlideshowElement = Torrito.Core.Model.Model.RecipesModels.SlideshowElement;
using PurchaseList = Torrito.Core.Recipes.Dto.PurchaseList;
using Rating = Torrito.Core.Recipes.Dto.Rating;
using ApiResponse = Torrito.Core.Model.Model.RecipesModels.ApiResponse<Torrito.Core.Model.Model.RecipesModels.SearchResult<Torrito.Core.Model.Model.RecipesModels.RecipeLight>>;

namespace Torrito.Core.Recipes.Services
{
    /// <summary>
    /// After construction the service only reads its four readonly dependencies and keeps no
    /// per-call state in fields, so its methods do not depend on one another or on the order in
    /// which they are called.
    /// </summary>
    public class RecipesService : IRecipesService
    {
        /// <summary>
        /// Query parameter names sent to the backend. Page and PageSize are added by
        /// AddPaginationQueryParameters, RecipeId by the favorite and purchase list deletions, and
        /// Type by the video listing.
        /// </summary>
        public static class Parameter
        {
            public const string Page = "page";
            public const string RecipeId = "recipeId";
            public const string PageSize = "pagesize";
            public const string Type = "type";

            /// <summary>
            /// MaxAge and Tags are used only by the recipe search; SearchTerms is shared by the
            /// recipe search and the video listing.
            /// </summary>
            public static class Search
            {
                public const string MaxAge = "maxage";
                public const string SearchTerms = "search";
                public const string Tags = "tags";
            }
        }

        /// <summary>
        /// Every GET in this class goes through this client, together with an expiration that the
        /// environment chooses per resource kind.
        /// </summary>
        private readonly ICachingRestClient _cachingRestClient;
        /// <summary>
        /// POST and DELETE calls go through this client and pass no cache expiration.
        /// </summary>
        private readonly Cloud.Interfaces.IRestClient _restClient;
        private readonly Recipes.Environment.IApiEnvironment _apiEnvironment;
        /// <summary>
        /// Converts deserialized DTOs into the model types returned to callers.
        /// </summary>
        private readonly Torrito.Core.Mapper.RecipeMcs2V2Mapper _mapper;

        public RecipesService(ICachingRestClient cachingRestClient, IApiEnvironment apiEnvironment, Cloud.Interfaces.IRestClient restClient)
        {
            // All three dependencies are required. The environment is used immediately below to
            // build the mapper, so it must be present before any field is set.
            if (cachingRestClient == null) throw new ArgumentNullException("cachingRestClient");
            if (apiEnvironment == null) throw new ArgumentNullException("apiEnvironment");
            if (restClient == null) throw new ArgumentNullException("restClient");

            _restClient = restClient;
            _cachingRestClient = cachingRestClient;
            _apiEnvironment = apiEnvironment;
            // The mapper is created once per service instance from the environment and shared by
            // every read method.
            _mapper = new MapperBuilder().Create<RecipeMcs2V2Mapper>(_apiEnvironment);
        }

        /// <summary>
        /// The maxAge-only search passes null terms and tag ids, which is the only combination the
        /// private overload accepts alongside a maxAge.
        /// </summary>
        public async Task<ApiResponse> SearchAsync(int maxAge,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            return await SearchAsync(maxAge, null, null, pagination, ct);
        }

        /// <summary>
        /// Terms and tag ids may both be null, in which case the request carries only pagination
        /// parameters, if any.
        /// </summary>
        public async Task<ApiResponse> SearchAsync(string terms = null,
            string[] tagIds = null,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            return await SearchAsync(null, terms, tagIds, pagination, ct);
        }

        public async Task<ApiResponse> SearchAsync(string terms = null,
            BaseTag[] tags = null,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            // An empty tag array is treated like null, so no tags parameter is sent. Otherwise
            // only each tag's Id is forwarded; for example, tags with ids "a" and "b" become
            // tagIds ["a","b"].
            if (tags == null || tags.Length == 0)
            {
                return await SearchAsync(null, terms, null, pagination, ct);
            }

            return await SearchAsync(null, terms, tags.Select(t => t.Id).ToArray(), pagination, ct);
        }

        /// <summary>
        /// Single implementation behind the public search overloads. It builds the recipes resource
        /// URI with the optional filters and hands it to SendAndMapRecipesRequest.
        /// </summary>
        private async Task<ApiResponse> SearchAsync(int? maxAge = null,
            string terms = null,
            string[] tagIds = null,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            // maxAge cannot be combined with other filters: passing it together with any terms or
            // tag ids fails before anything is built. This exception is not wrapped, because it is
            // thrown outside the try block below.
            if (maxAge != null)
            {
                if (terms != null || tagIds != null)
                {
                    throw new InvalidOperationException("maxAge must not be combined with terms or tagIds");
                }
            }

            string uri;
            // Construct URL
            try
            {
                var queryBuilder = new QueryBuilder();
                // Pagination is added first; a null pagination adds neither page nor pagesize.
                AddPaginationQueryParameters(queryBuilder, pagination);

                if (maxAge != null)
                {
                    queryBuilder.AddQuery(Parameter.Search.MaxAge, maxAge.Value);
                }

                if (terms != null)
                {
                    queryBuilder.AddQuery(Parameter.Search.SearchTerms, terms);
                }

                if (tagIds != null && tagIds.Length > 0)
                {
                    // The ids are sent as one comma-separated value, so ["a","b"] gives tags=a,b.
                    // An empty array adds nothing.
                    queryBuilder.AddQuery(Parameter.Search.Tags, string.Join(",", tagIds));
                }

                // The base URI comes from the environment through an await, so cancellation is
                // checked just before that call.
                ct.ThrowIfCancellationRequested();
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetRecipesResource(ct));

                // Setting Query replaces any query that the resource URI already had, so it is set
                // only when there are parameters to send.
                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                // Any failure while the URI is built, including cancellation raised inside the try
                // and errors from the environment, reaches the caller as
                // RequestPreparationFailedException.
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            // Reading, deserializing and mapping happen outside the preparation try, so their
            // failures are not wrapped as preparation failures.
            return await SendAndMapRecipesRequest(uri, ct);
        }

        /// <summary>
        /// Builds a recipes listing from a raw, possibly escaped query string, for example one
        /// taken from a link. Pagination parameters come first, and the pairs from urlParam follow.
        /// </summary>
        public async Task<ApiResponse> GetRecipesByUrlParameter(string urlParam,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            ct.ThrowIfCancellationRequested();

            try
            {
                var queryBuilder = new QueryBuilder();
                AddPaginationQueryParameters(queryBuilder, pagination);

                var uriBuilder = new UriBuilder(await _apiEnvironment.GetRecipesResource(ct));

                if (!string.IsNullOrWhiteSpace(urlParam))
                {
                    // The string is unescaped first and every '?' is then removed. For example,
                    // "%3Fsearch%3Dpasta%26page%3D2" becomes "?search=pasta&page=2", then
                    // "search=pasta&page=2", then the pairs (search, pasta) and (page, 2).
                    urlParam = Uri.UnescapeDataString(urlParam).Replace("?", string.Empty);
                    var opQueryList = urlParam.Split(new[] {'&'});
                    foreach (var op in opQueryList)
                    {
                        var queryValue = op.Split(new[] {'='});
                        // Each piece must split into exactly two parts. A value that contains '='
                        // gives three parts, and a trailing '&' leaves an empty piece with one
                        // part; both throw.
                        if (queryValue.Length != 2)
                        {
                            throw new ArgumentException("i dont know how to split this. String like \"Parameter=value\" is expected but is "+op);
                        }
                        queryBuilder.AddQuery(queryValue[0], queryValue[1]);
                    }
                }

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                return await SendAndMapRecipesRequest(uriBuilder.ToString(), ct);
            }
            catch (Exception e)
            {
                // The send and the mapping sit inside this try as well. Network, cancellation and
                // ResponseProcessingFailedException errors from SendAndMapRecipesRequest therefore
                // also arrive wrapped in RequestPreparationFailedException.
                throw new RequestPreparationFailedException(e);
            }
        }

        /// <summary>
        /// Fetches one recipe by joining its id onto the recipes resource path. An optional extra
        /// query string is appended, and the result is cached with the per-item expiration.
        /// </summary>
        public async Task<Model.Model.RecipesModels.Recipe> GetAsync(string id,
            string param = null,
            CancellationToken ct = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException("Please provide an id", "id");
            }

            string uri;

            ct.ThrowIfCancellationRequested();

            var uriBuilder = new UriBuilder(await _apiEnvironment.GetRecipesResource(ct));
            // The id becomes an extra path segment after the resource path, so the request
            // addresses the single recipe.
            uriBuilder.Path = System.IO.Path.Combine(uriBuilder.Path, id);

            if (!string.IsNullOrWhiteSpace(param))
            {
                // The Query getter returns the query with its leading '?', which Substring(1)
                // drops before the two are joined with '&'. For example, "?lang=en" plus "x=1"
                // becomes "lang=en&x=1". A bare "?" (length 1) is treated as no query.
                if (uriBuilder.Query != null && uriBuilder.Query.Length > 1)
                {
                    uriBuilder.Query = uriBuilder.Query.Substring(1) + "&" + param;
                }
                else
                {
                    uriBuilder.Query = param;
                }
            }

            uri = uriBuilder.ToString();

            ct.ThrowIfCancellationRequested();

            // Nothing from the URI building down to the read is wrapped, so errors from the
            // environment or the caching client reach the caller unchanged. Only deserialization
            // and mapping are wrapped below.
            var cacheExpiration = await _apiEnvironment.GetRecipesItemCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var recipe = JsonConvert.DeserializeObject<Recipes.Dto.Recipe>(json, _apiEnvironment.JsonSerializerSettings);
                return await _mapper.MapAsync<Recipes.Dto.Recipe, Model.Model.RecipesModels.Recipe>(recipe, ct);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        /// <summary>
        /// Reads the paged slideshow list through the same prepare, read and map sequence as the
        /// other listings, but uses the slideshow-specific cache expiration.
        /// </summary>
        public async Task<ApiResponse<SlideshowElement>> GetSlideshowAsync(Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            string uri;
            // Construct URL
            try
            {
                var queryBuilder = new QueryBuilder();
                AddPaginationQueryParameters(queryBuilder, pagination);

                ct.ThrowIfCancellationRequested();
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetSlideshowResource(ct));

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            // Cancellation is checked before and after the cached read, so a cancelled token stops
            // the call before any deserialization work.
            var cacheExpiration = await _apiEnvironment.GetSlideshowCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var slideshowItemList = JsonConvert.DeserializeObject<Dto.ListOfSlideshowElementsResponse>(json,
                    _apiEnvironment.JsonSerializerSettings);
                return await _mapper.MapAsync<Dto.ListOfSlideshowElementsResponse, ApiResponse<SlideshowElement>>(slideshowItemList, ct);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        /// <summary>
        /// Only null is rejected; an empty or whitespace id is passed on to the environment, which
        /// builds the similars URI for it.
        /// </summary>
        public async Task<ApiResponse> GetSimilarsAsync(string recipeId,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            if (recipeId == null)
            {
                throw new ArgumentNullException("recipeId");
            }

            ct.ThrowIfCancellationRequested();

            string uri;
            // Construct URL
            try
            {
                var queryBuilder = new QueryBuilder();
                AddPaginationQueryParameters(queryBuilder, pagination);

                var uriBuilder = new UriBuilder(await _apiEnvironment.GetSimilarsOfRecipesResource(recipeId, ct));

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            // Similar recipes are cached with the per-item expiration, not the overview expiration
            // used for search results.
            var cacheExpiration = await _apiEnvironment.GetRecipesItemCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var recipeList = JsonConvert.DeserializeObject<Dto.ListOfRecipesResponse>(json,
                    _apiEnvironment.JsonSerializerSettings);
                return await _mapper.MapAsync<Dto.ListOfRecipesResponse, ApiResponse>(recipeList, ct);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        #region TagGroups

        /// <summary>
        /// Reads the paged tag group list from the groups resource, cached with the per-item
        /// expiration.
        /// </summary>
        public async Task<ApiResponse<TagGroup>> GetTagGroupsAsync(Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            string uri;

            // Construct URL
            try
            {
                var queryBuilder = new QueryBuilder();
                AddPaginationQueryParameters(queryBuilder, pagination);

                ct.ThrowIfCancellationRequested();
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetGroupsResource(ct));

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            var cacheExpiration = await _apiEnvironment.GetRecipesItemCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var tagGroupList = JsonConvert.DeserializeObject<Dto.ListOfTagGroupsResponse>(json,
                    _apiEnvironment.JsonSerializerSettings);
                return await _mapper.MapAsync<Dto.ListOfTagGroupsResponse, ApiResponse<TagGroup>>(tagGroupList, ct);

            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        #endregion

        #region users rating

        /// <summary>
        /// Posts the user's rating as JSON and reports success as a bool instead of throwing for
        /// HTTP problems. URI-building failures still throw.
        /// </summary>
        public async Task<bool> UpdateUsersRatingForRecipeAsync(string recipeId,
            int rating,
            CancellationToken ct = default(CancellationToken))
        {
            if (recipeId == null)
            {
                throw new ArgumentNullException("recipeId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetRatingOfRecipesResource(recipeId, ct));
                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            // The rating is sent exactly as given; no range check happens here.
            var ratingDto = new Rating { RatingNumber = rating };
            var rattingJson = JsonConvert.SerializeObject(ratingDto, _apiEnvironment.JsonSerializerSettings);

            ct.ThrowIfCancellationRequested();

            try
            {
                var response = await _restClient.PostAsync(uri, rattingJson, null, null, false, ct);

                // Only 204 counts as success. Any other status yields false, and so does any
                // exception from the post, including cancellation.
                return response.StatusCode == HttpStatusCode.NoContent;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region HealthFactList

        /// <summary>
        /// Looks up one health fact entry by downloading a whole encyclopedia list from a
        /// caller-supplied URI and selecting the entry by tag id.
        /// </summary>
        public async Task<Model.Model.RecipesModels.HealthEncyclopediaItem> GetHealthEncyclopediaItemAsync(string healthFactId,
            string healthEncyclopedia,
            CancellationToken ct = default(CancellationToken))
        {
            // Both arguments must be non-blank, and each is reported under its own parameter name.
            if (string.IsNullOrWhiteSpace(healthFactId))
            {
                throw new ArgumentException("Please provide an id", "healthFactId");
            }

            if (string.IsNullOrWhiteSpace(healthEncyclopedia))
            {
                throw new ArgumentException("Please provide an id", "healthEncyclopedia");
            }

            // The healthEncyclopedia argument is itself the request URI. The environment supplies
            // only the cache expiration here.
            string uri = healthEncyclopedia;

            ct.ThrowIfCancellationRequested();

            var cacheExpiration = await _apiEnvironment.GetHealthFactDetailItemCacheExpiration(ct);
            var json = await _cachingRestClient.GetInsecureResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var healthEncyclopediaItemList =
                    JsonConvert.DeserializeObject<List<Dto.HealthEncyclopediaItem>>(json,
                        _apiEnvironment.JsonSerializerSettings);
                var mappedHealtEncyclopediaItems =
                    await _mapper.MapAsync<List<Dto.HealthEncyclopediaItem>, ApiResponse<Model.Model.RecipesModels.HealthEncyclopediaItem>>(
                        healthEncyclopediaItemList, ct).ConfigureAwait(false);
                
                // The whole list is mapped first, and then the first entry whose TagId equals
                // healthFactId is returned. If no entry matches, First throws, and the catch turns
                // that into ResponseProcessingFailedException.
                var healthEncyclopediaItem = mappedHealtEncyclopediaItems.Data.First(i => i.TagId == healthFactId);
                
                return healthEncyclopediaItem;
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        #endregion

        #region users notes

        /// <summary>
        /// Posts the user's notes for a recipe. The call succeeds only on 201 Created, and any
        /// other status throws.
        /// </summary>
        public async Task UpdateUsersNotesForRecipeAsync(string recipeId,
            string notes,
            CancellationToken ct = default(CancellationToken))
        {
            if (recipeId == null)
            {
                throw new ArgumentNullException("recipeId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetUserNotesResource(recipeId, ct));
                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            // Notes are sent as given, so null or empty notes are still posted.
            var userNotes = new Dto.UserNotes { Notes = notes };
            var notesJson = JsonConvert.SerializeObject(userNotes, _apiEnvironment.JsonSerializerSettings);

            ct.ThrowIfCancellationRequested();

            // Exceptions from the post are not caught, unlike the rating and purchase list
            // toggles, so network errors and cancellation reach the caller directly.
            var response = await _restClient.PostAsync(uri, notesJson, null, null, false, ct);

            if (response.StatusCode != HttpStatusCode.Created)
            {
                throw new UnexpectedHttpStatusException(response.StatusCode, HttpStatusCode.Created);
            }
        }

        #endregion

        #region Favorites

        /// <summary>
        /// Adds a favorite by posting the recipe id in a request body to the favorites resource,
        /// which is also the resource GetFavoritesAsync reads and DeleteFavoriteAsync deletes from.
        /// </summary>
        public async Task AddFavoriteAsync(string recipeId,
            CancellationToken ct = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(recipeId))
            {
                throw new ArgumentException("Please provide an id", "recipeId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetFavoritesResource(ct));
                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            // The id travels in the JSON body, not in the URI.
            var addFavoritesRequestDto = new FavoriteRecipeRequest(recipeId);
            var addFavoriteRequestJson = JsonConvert.SerializeObject(addFavoritesRequestDto,
                _apiEnvironment.JsonSerializerSettings);

            ct.ThrowIfCancellationRequested();

            var response = await _restClient.PostAsync(uri, addFavoriteRequestJson, null, null, false, ct);

            if (response.StatusCode != HttpStatusCode.Created)
            {
                // Only 201 Created is accepted; any other status throws with the received and the
                // expected status.
                throw new UnexpectedHttpStatusException(response.StatusCode, HttpStatusCode.Created);
            }
        }

        /// <summary>
        /// Removes a favorite by sending DELETE to the favorites resource with the recipe id as a
        /// query parameter. The call expects 204.
        /// </summary>
        public async Task DeleteFavoriteAsync(string recipeId,
            CancellationToken ct = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(recipeId))
            {
                throw new ArgumentException("Please provide an id", "recipeId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetFavoritesResource(ct));
                var queryBuilder = new QueryBuilder();
                // The id is sent as recipeId in the query, whereas adding a favorite sends it in
                // the body.
                queryBuilder.AddQuery(Parameter.RecipeId, recipeId);

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            // As in the other throwing write methods, exceptions from the delete call are not
            // caught.
            var response = await _restClient.DeleteAsync(uri, null, null, false, ct);
            if (response.StatusCode != HttpStatusCode.NoContent)
            {
                throw new UnexpectedHttpStatusException(response.StatusCode, HttpStatusCode.NoContent);
            }
        }

        /// <summary>
        /// Reads the user's paged favorites, cached with the overview expiration that search
        /// results also use.
        /// </summary>
        public async Task<ApiResponse> GetFavoritesAsync(Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            string uri;
            // Construct URL
            try
            {
                var queryBuilder = new QueryBuilder();
                AddPaginationQueryParameters(queryBuilder, pagination);

                ct.ThrowIfCancellationRequested();
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetFavoritesResource(ct));

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            var cacheExpiration = await _apiEnvironment.GetRecipesOverviewCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var recipeList = JsonConvert.DeserializeObject<Dto.ListOfRecipesResponse>(json,
                    _apiEnvironment.JsonSerializerSettings);
                // The extra false argument matches the one SendAndMapRecipesRequest passes for
                // recipe lists.
                return await _mapper.MapAsync<Dto.ListOfRecipesResponse, ApiResponse>(recipeList, ct, false).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        #endregion

        #region Videos

        /// <summary>
        /// Lists videos, optionally filtered by search terms and type, with the usual prepare, read
        /// and map steps and the per-item cache expiration.
        /// </summary>
        public async Task<ApiResponse<BaseVideo>> GetVideosAsync(string terms = null,
            VideoType? type = null,
            Pagination pagination = null,
            CancellationToken ct = default(CancellationToken))
        {
            string uri;
            // Construct URL
            try
            {
                var queryBuilder = new QueryBuilder();
                AddPaginationQueryParameters(queryBuilder, pagination);
                // A null type adds no type parameter; otherwise the enum member value is sent, as
                // described at AddTypeQueryParameter.
                AddTypeQueryParameter(queryBuilder, type);

                if (terms != null)
                {
                    queryBuilder.AddQuery(Parameter.Search.SearchTerms, terms);
                }

                ct.ThrowIfCancellationRequested();
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetVideosResource(ct));

                if (queryBuilder.HasParameters)
                {
                    uriBuilder.Query = queryBuilder.ToQueryString(false);
                }

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            var cacheExpiration = await _apiEnvironment.GetRecipesItemCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();

            try
            {
                var videoList = JsonConvert.DeserializeObject<Dto.ListOfVideosResponse>(json,
                    _apiEnvironment.JsonSerializerSettings);
                return await _mapper.MapAsync<Dto.ListOfVideosResponse, ApiResponse<BaseVideo>>(videoList, ct);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        #endregion

        /// <summary>
        /// Adds page and pagesize together or not at all; a null pagination leaves the builder
        /// unchanged.
        /// </summary>
        private void AddPaginationQueryParameters(QueryBuilder queryBuilder, Pagination pagination)
        {
            if (pagination == null)
            {
                return;
            }

            queryBuilder.AddQuery(Parameter.Page, pagination.CurrentPage);
            queryBuilder.AddQuery(Parameter.PageSize, pagination.PageSize);
        }

        /// <summary>
        /// The parameter is object so any enum can be passed. A VideoType? with no value boxes to a
        /// null reference, so it is caught by the null check and no type parameter is added.
        /// </summary>
        private void AddTypeQueryParameter(QueryBuilder queryBuilder, object enumType)
        {
            if (enumType == null)
            {
                return;
            }

            // The string sent is whatever the enum member extension returns for the value, not the
            // enum's numeric value.
            queryBuilder.AddQuery(Parameter.Type, Core.Recipes.Extensions.EnumMemberExtensions.GetEnumMemberValue(enumType));
        }

        /// <summary>
        /// Shared final step of the recipe searches and GetRecipesByUrlParameter. It reads with the
        /// overview cache expiration, deserializes a recipe list and maps it to the search result
        /// response.
        /// </summary>
        private async Task<ApiResponse> SendAndMapRecipesRequest(string uri, CancellationToken ct)
        {
            // A blank URI is rejected with ArgumentNullException even when it is empty and not
            // null.
            if (string.IsNullOrWhiteSpace(uri))
            {
                throw new ArgumentNullException("uri");
            }

            ct.ThrowIfCancellationRequested();

            var cacheExpiration = await _apiEnvironment.GetRecipesOverviewCacheExpiration(ct);
            var json = await _cachingRestClient.GetResponseBody(uri, cacheExpiration.Expiration, ct);

            ct.ThrowIfCancellationRequested();
            try
            {
                var recipeList = JsonConvert.DeserializeObject<Dto.ListOfRecipesResponse>(json, _apiEnvironment.JsonSerializerSettings);

                return await _mapper.MapAsync<Dto.ListOfRecipesResponse, ApiResponse>(recipeList, ct, false);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        #region Purchase list

        /// <summary>
        /// Adds the recipe to the user's purchase list.
        /// </summary>
        /// <returns>a task representing the asynchronous operation. When the task has completed successfully
        /// it contains no value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="recipeId"/> is <c>null</c>.</exception>
        /// <exception cref="UnexpectedHttpStatusException">Thrown if response contained unexpected http status.</exception>
        public async Task AddRecipeToUsersPurchaseListAsync(string recipeId,
            float scalingFactor,
            CancellationToken ct = default(CancellationToken))
        {
            // Empty and whitespace-only ids are rejected with the same exception type as null.
            if (string.IsNullOrWhiteSpace(recipeId))
            {
                throw new ArgumentNullException("recipeId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetPurchaseListResource(ct));
                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            // The scaling factor travels with the recipe id in the JSON body.
            var addToPurchaseListRequest = new PurchaseListRecipeRequest(recipeId, scalingFactor);
            var addToPurchaseListRequestJson = JsonConvert.SerializeObject(addToPurchaseListRequest,
                _apiEnvironment.JsonSerializerSettings);
            ct.ThrowIfCancellationRequested();

            var response = await _restClient.PostAsync(uri, addToPurchaseListRequestJson, null, null, false, ct);

            // Both 200 and 409 count as success; any other status throws.
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Conflict)
            {
                throw new UnexpectedHttpStatusException(response.StatusCode, HttpStatusCode.Created);
            }
        }

        /// <summary>
        /// Gets the user's purchase list.
        /// </summary>
        /// <returns>a task representing the asynchronous operation. When the task has completed successfully
        /// it contains a PurchaseListEntry</returns>
        public async Task<ApiResponse<PurchaseListEntry>> GetUsersPurchaseListAsync(CancellationToken ct = default(CancellationToken))
        {
            // Unlike most methods here, the URI building is not wrapped, so errors from the
            // environment reach the caller unchanged.
            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            uri = new UriBuilder(await _apiEnvironment.GetPurchaseListResource(ct)).ToString();

            ct.ThrowIfCancellationRequested();
            // No expiration is passed, so the caching client's default for that argument applies.
            var json = await _cachingRestClient.GetResponseBody(uri, ct: ct);

            ct.ThrowIfCancellationRequested();
            try
            {
                var list = JsonConvert.DeserializeObject<PurchaseList>(json,
                    _apiEnvironment.JsonSerializerSettings);
                return await _mapper.MapAsync<PurchaseList, ApiResponse<PurchaseListEntry>>(list, ct);
            }
            catch (Exception e)
            {
                throw new ResponseProcessingFailedException(e);
            }
        }

        /// <summary>
        /// Toggles a specifit grocery item on the users purchase list.
        /// </summary>
        /// <returns>a task representing the asynchronous operation. When the task has completed successfully
        /// it contain bool value, indication operation success</returns>
        /// <exception cref="ArgumentNullException"><paramref name="recipeIds"/> is <c>null</c> or empty, or <paramref name="groceryId"/> is <c>null</c>.</exception>
        public async Task<bool> ToggleGroceryFromUsersPurchaseListAsync(List<string> recipeIds,
            string groceryId,
            bool isChecked,
            CancellationToken ct = default(CancellationToken))
        {
            if (recipeIds == null || !recipeIds.Any())
            {
                throw new ArgumentNullException("recipeIds");
            }

            if (groceryId == null)
            {
                throw new ArgumentNullException("groceryId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetGroceriesOfPurchaseListResource(ct));
                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            // One update is created per recipe id, and each shares the same grocery id. Three
            // recipe ids give three updates in a single request.
            Updates[] updates = new Updates[recipeIds.Count()];

            for (int index = 0; index < recipeIds.Count(); index++)
            {
                // CheckedAt is an empty string when isChecked is true. Otherwise it is the current
                // UTC time, formatted with the invariant culture so the text does not depend on
                // the device's culture.
                updates[index] = new Updates
                {
                    CheckedAt = isChecked
                        ? string.Empty
                        : DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                    RecipeId = recipeIds[index],
                    GroceryId = groceryId
                };
            }

            var requestModel = new PurchaseListToggleGroceryRequest
            {
                Updates = updates
            };

            ct.ThrowIfCancellationRequested();

            // Serialization and the post share this try, so a serializer error, a network error or
            // cancellation all yield false. Only 200 counts as success.
            try
            {
                var json = JsonConvert.SerializeObject(requestModel,
                _apiEnvironment.JsonSerializerSettings);
                var response = await _restClient.PostAsync(uri, json, null, null, false, ct);

                return response.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the recipe from the users purchase list.
        /// </summary>
        /// <returns>a task representing the asynchronous operation. When the task has completed successfully
        /// it contain bool value, indication operation success</returns>
        /// <exception cref="ArgumentNullException"><paramref name="recipeId"/> is <c>null</c>.</exception>
        public async Task<bool> RemoveRecipeFromUsersPurchaseListAsync(string recipeId,
            CancellationToken ct = default(CancellationToken))
        {
            // Empty and whitespace-only ids are rejected with the same exception type as null.
            if (string.IsNullOrWhiteSpace(recipeId))
            {
                throw new ArgumentNullException("recipeId");
            }

            string uri = null;
            ct.ThrowIfCancellationRequested();

            // Construct URL
            try
            {
                var uriBuilder = new UriBuilder(await _apiEnvironment.GetPurchaseListResource(ct));
                var queryBuilder = new QueryBuilder();
                queryBuilder.AddQuery(Parameter.RecipeId, recipeId);

                // Query is set without a HasParameters check because recipeId is always added just
                // above.
                uriBuilder.Query = queryBuilder.ToQueryString(false);

                uri = uriBuilder.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            ct.ThrowIfCancellationRequested();

            try
            {
                // The recipe id is sent twice: in the query and in a dictionary, keyed by the same
                // parameter name, that is passed to DeleteAsync.
                var response = await _restClient.DeleteAsync(uri,
                    null,
                    new Dictionary<string, string> { { Parameter.RecipeId, recipeId } },
                    false,
                    ct);
                // Only 204 counts as success; any other status or exception, including
                // cancellation, yields false.
                return response.StatusCode == HttpStatusCode.NoContent;
            }
            catch (Exception)
            {
                return false;
            }
        }


        #endregion

        #region SendToApplliance

        /// <summary>
        /// Posts the fabrication number to the program resource for the given program id. Success
        /// is reported as a bool, while blank input or URI failures throw.
        /// </summary>
        public async Task<bool> SendProgramToApplianceAsync(int programId,
            String fabricationNumber,
            CancellationToken ct = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(fabricationNumber))
            {
                throw new ArgumentNullException("fabricationNumber");
            }

            string uri = null;
            try
            {
                ct.ThrowIfCancellationRequested();

                // Construct URL
                var programResourceTemplateUri = await _apiEnvironment.GetProgramsResource(ct);
                // The id is resolved relative to the program resource URI. A base ending in
                // "/programs/" with id 42 gives ".../programs/42", while a base without the
                // trailing slash has its last segment replaced by 42.
                var relativeUri = new Uri(programResourceTemplateUri, programId.ToString());
                uri = relativeUri.ToString();
            }
            catch (Exception e)
            {
                throw new RequestPreparationFailedException(e);
            }

            var program = new ProgramRequestDto { FabNr = fabricationNumber };
            var programJson = JsonConvert.SerializeObject(program, _apiEnvironment.JsonSerializerSettings);

            ct.ThrowIfCancellationRequested();

            try
            {
                var response = await _restClient.PostAsync(uri, programJson, null, null, false, ct);

                // Only 204 counts as success; any other status or exception from the post yields
                // false.
                return response.StatusCode == HttpStatusCode.NoContent;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
