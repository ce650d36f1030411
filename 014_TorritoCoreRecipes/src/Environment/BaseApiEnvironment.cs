/*
 * Supplies the REST resource URIs, cache lifetimes and JSON settings for the recipe client. Each
 * Get...Resource method builds a default from the abstract BaseUri with BuildUri and hands it to
 * GetAsync, which returns a value stored in the key-value service under the caller's name when one
 * exists. The matching Set... method writes to that same key, because StripGetAndSet maps both
 * prefixes to one marker. Nested resources start from the resolved parent URI, so an override of
 * the recipes or purchase-list URI also moves their children.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Recipes.Extensions;
using Torrito.Core.Serialization;
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Environment
{
    /// <summary>
    /// Resource URIs and cache lifetimes set through the Set... members are persisted in the
    /// key-value store, keyed by the calling member name (per-recipe resources by the recipe id),
    /// and override their built-in defaults.
    /// </summary>
    public abstract class BaseApiEnvironment : IApiEnvironment
    {
        /// <summary>
        /// Read through BuildUri on every default lookup. It needs a trailing slash, or its last
        /// path segment is replaced when endpoints are resolved against it.
        /// </summary>
        protected abstract Uri BaseUri { get; }
        /// <summary>
        /// Defers the virtual CreateDefaultJsonSerializerSettings call from the constructor to the
        /// first read of JsonSerializerSettings, when a derived class is fully constructed; the
        /// built settings are then reused.
        /// </summary>
        protected Lazy<JsonSerializerSettings> _jsonSerializerSettings;

        /// <summary>
        /// Backs every stored URI and expiration; the constructor rejects null.
        /// </summary>
        protected IKeyValueCacheService UserSettings { get; }


        /// <summary>
        /// Default is BaseUri plus "favorites/", stored under ___GETSET___FavoritesResource, the
        /// same key SetFavoritesResource writes.
        /// </summary>
        public Task<Uri> GetFavoritesResource(CancellationToken ct = default(CancellationToken))
	    {
	        return GetUriAsync("favorites", ct: ct);
	    }

	    /// <summary>
	    /// CallerMemberName supplies SetFavoritesResource, which strips to the getter's key, so the
	    /// stored URI replaces the default on the next read.
	    /// </summary>
	    public Task SetFavoritesResource(Uri uri, CancellationToken ct = default(CancellationToken))
	    {
	        return SetUriAsync(uri, ct: ct);
	    }


	    public Task<Uri> GetGroupsResource(CancellationToken ct = default(CancellationToken))
	    {
	        return GetUriAsync("groups", ct: ct);
	    }

	    public Task SetGroupsResource(Uri uri, CancellationToken ct = default(CancellationToken))
	    {
	        return SetUriAsync(uri, ct: ct);
	    }


	    public Task<Uri> GetProgramsResource(CancellationToken ct = default(CancellationToken))
	    {
	        return GetUriAsync("programs", ct: ct);
	    }

	    public Task SetProgramsResource(Uri uri, CancellationToken ct = default(CancellationToken))
	    {
	        return SetUriAsync(uri, ct: ct);
	    }


	    public Task<Uri> GetPurchaseListResource(CancellationToken ct = default(CancellationToken))
	    {
	        return GetUriAsync("purchase-list", ct: ct);
	    }

	    public Task SetPurchaseListResource(Uri uri, CancellationToken ct = default(CancellationToken))
	    {
	        return SetUriAsync(uri, ct: ct);
	    }


	    public async Task<Uri> GetGroceriesOfPurchaseListResource(CancellationToken ct = default(CancellationToken))
	    {
	        // Resolved first so that a stored purchase-list URI becomes the parent of the
	        // groceries default.
	        var purchaseList = await GetPurchaseListResource(ct);

	        // Its key comes from this method's name, so a groceries URI set on its own overrides it.
	        return await this.GetAsync(BuildUri(purchaseList, "groceries"), ct: ct);
	    }

	    public Task SetGroceriesOfPurchaseListResource(Uri uri, CancellationToken ct = default(CancellationToken))
	    {
	        return SetUriAsync(uri, ct: ct);
	    }


	    public Task<Uri> GetRecipesResource(CancellationToken ct = default(CancellationToken))
	    {
	        return GetUriAsync("recipes", ct: ct);
	    }

	    public Task SetRecipesResource(Uri uri, CancellationToken ct = default(CancellationToken))
	    {
	        return SetUriAsync(uri, ct: ct);
	    }

        public async Task<Uri> GetNotesOfRecipesResource(CancellationToken ct = default(CancellationToken))
        {
            // The default is the recipes URI plus "notes/", so a recipes URI ending in /recipes/
            // gives /recipes/notes/.
            var recipes = await GetRecipesResource(ct);
            return await this.GetAsync(BuildUri(recipes, "notes"), ct: ct);
        }

        public Task SetNotesOfRecipesResource(Uri uri, CancellationToken ct = default(CancellationToken))
        {
            return SetUriAsync(uri, ct: ct);
        }

        public async Task<Uri> GetSimilarsOfRecipesResource(string recipeId, CancellationToken ct = default(CancellationToken))
        {
            var recipes = await GetRecipesResource(ct);
            // The key has no Get or Set prefix, so StripGetAndSet leaves it unchanged and each
            // recipe id gets its own stored URI. With a recipes URI ending in /recipes/ and id 42,
            // the default ends in /recipes/42/similars/.
            return await this.GetAsync(BuildUri(recipes, recipeId, "similars"), key: $"similarsOfRecipes-{recipeId}", ct: ct);
        }

        public async Task<Uri> GetRatingOfRecipesResource(string recipeId, CancellationToken ct = default(CancellationToken))
        {
            var recipes = await GetRecipesResource(ct);
            return await this.GetAsync(BuildUri(recipes, recipeId, "rating"), key: $"ratingOfRecipes-{recipeId}", ct: ct);
        }

        /// <summary>
        /// Differs from GetNotesOfRecipesResource: the recipe id sits before "notes" in the path,
        /// and the key is per recipe.
        /// </summary>
        public async Task<Uri> GetUserNotesResource(string recipeId, CancellationToken ct = default(CancellationToken))
        {
            var recipes = await GetRecipesResource(ct);
            return await this.GetAsync(BuildUri(recipes, recipeId, "notes"), key: $"userNotes-{recipeId}", ct: ct);
        }

        public Task SetRatingOfRecipesResource(string recipeId, Uri uri, CancellationToken ct = default(CancellationToken))
        {
            // Writes under the same per-recipe key that GetRatingOfRecipesResource reads, so a URI
            // stored for one recipe leaves the other recipes on their defaults.
            return SetUriAsync(uri, key: $"ratingOfRecipes-{recipeId}", ct: ct);
        }

        public Task<Uri> GetSlideshowResource(CancellationToken ct = default(CancellationToken))
        {
            return GetUriAsync("slideshow", ct: ct);
        }

        public Task SetSlideshowResource(Uri uri, CancellationToken ct = default(CancellationToken))
        {
            return SetUriAsync(uri, ct: ct);
        }

        public Task<Uri> GetVideosResource(CancellationToken ct = default(CancellationToken))
        {
            return GetUriAsync("videos", ct: ct);
        }

        public Task SetVideosResource(Uri uri, CancellationToken ct = default(CancellationToken))
        {
            return SetUriAsync(uri, ct: ct);
        }

        /// <summary>
        /// The first read builds the settings through the Lazy field and can throw from the
        /// time-zone check; later reads return the same instance.
        /// </summary>
        public JsonSerializerSettings JsonSerializerSettings => _jsonSerializerSettings.Value;

        /// <summary>
        /// Defaults to one day; it is virtual so an environment can shorten it, as the UI test
        /// environment does.
        /// </summary>
        public virtual Task<TimeSpanExtension> GetRecipesOverviewCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            return BuildTimeSpan(TimeSpan.FromDays(1), ct);
        }

        public virtual Task<TimeSpanExtension> GetSlideshowCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            return BuildTimeSpan(TimeSpan.FromDays(1), ct);
        }

        public virtual Task<TimeSpanExtension> GetRecipesItemCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            // Single recipes default to five days, longer than the one-day overview and slideshow
            // lifetimes.
            return BuildTimeSpan(TimeSpan.FromDays(5), ct);
        }

        public virtual Task<TimeSpanExtension> GetHealthFactDetailItemCacheExpiration(CancellationToken ct = default(CancellationToken))
        {
            return BuildTimeSpan(TimeSpan.FromDays(5), ct);
        }

        /// <summary>
        /// Fixed to UTC and not virtual; CreateDefaultJsonSerializerSettings compares it with its
        /// UTC zone handling.
        /// </summary>
        public TimeZoneInfo DefaultTimeZoneInfo => TimeZoneInfo.Utc;

        protected BaseApiEnvironment([NotNull] IKeyValueCacheService userSettings)
        {
            // Every Get and Set goes through UserSettings, so a null store is rejected here
            // instead of failing at the first lookup.
            if (userSettings == null)
            {
                throw new ArgumentNullException(nameof(userSettings));
            }
            UserSettings = userSettings;
            _jsonSerializerSettings = new Lazy<JsonSerializerSettings>(CreateDefaultJsonSerializerSettings);
        }

        /// <summary>
        /// A stored value wins over BaseUri; the default is built from BaseUri on every read, so a
        /// changed BaseUri reaches it.
        /// </summary>
        protected Task<Uri> GetUriAsync([NotNull] string endpoint, [CallerMemberName] string key = null, CancellationToken ct = default(CancellationToken)) => this.GetAsync(BuildUri(endpoint), key, ct);
        /// <summary>
        /// Uses the caller's name as the key, so each public Set... method works only if its name
        /// matches its getter's after stripping.
        /// </summary>
        protected Task SetUriAsync([NotNull] Uri value, [CallerMemberName] string key = null, CancellationToken ct = default(CancellationToken)) => SetAsync(value, key, ct);

        /// <summary>
        /// Returns the stored value when one exists; otherwise defaultValue, which is not stored.
        /// </summary>
        protected async Task<T> GetAsync<T>(T defaultValue, [CallerMemberName] string key = null, CancellationToken ct = default(CancellationToken)) where T : class
        {
            // Applied to every key, including explicit ones; per-recipe keys pass through
            // unchanged because they start with neither Get nor Set.
            key = StripGetAndSet(key);
            // Rejects a null or whitespace key before the store is touched, for example an
            // explicit empty string.
            if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("key must not be null or whitespace", nameof(key));

            // Only a missing key falls back to the default; any other exception from the store
            // propagates to the caller.
            try
            {
                var cachedValue = await UserSettings.GetObjectAsync<T>(key, ct);
                // A value read back as null counts as absent.
                if (cachedValue != null) { return cachedValue; }
            }
            catch (KeyNotFoundException) { }

            // The default is never written, so later changes to BaseUri or to built-in lifetimes
            // still take effect.
            return defaultValue;
        }

        protected async Task SetAsync([CanBeNull] object value, [CallerMemberName] string key = null, CancellationToken ct = default(CancellationToken))
        {
            // Same key transformation as GetAsync, so a Set... key and its Get... key meet.
            key = StripGetAndSet(key);
            if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("key must not be null or whitespace", nameof(key));

            // Passes null as the expiration argument, the same value CachingRestClient passes when
            // it is given no expiration.
            await UserSettings.InsertObjectAsync(key, value, null, ct);
        }

        /// <summary>
        /// Uses BaseUri as it stands at this call, so defaults follow it when it changes.
        /// </summary>
        protected virtual Uri BuildUri([NotNull] params string[] endpoints) => BuildUri(BaseUri, endpoints);

        protected virtual Uri BuildUri([NotNull] Uri customBaseUri, [NotNull] params string[] endpoints)
        {
            // Joining with "/" turns ("42", "rating") into "42/rating". The leading "./" and the
            // trailing "/" make it resolve beneath the base, and the result can itself serve as a
            // base for further BuildUri calls.
            var resource = string.Join("/", endpoints);
            return new Uri(customBaseUri, $"./{resource}/");
            // Relative Uri with trailing slash is interpreted correctly: "https://api.example/v1" + "./recipes/" = "https://api.example/v1/recipes/"
            // Without the trailing slash it is: "https://api.example/v1" + "./recipes" = "https://api.example/recipes"
        }

	    /// <summary>
	    /// Each expiration is looked up under the name of the calling Get...CacheExpiration method,
	    /// so a stored value overrides the span passed here.
	    /// </summary>
	    protected Task<TimeSpanExtension> BuildTimeSpan(TimeSpan expirationDelay, CancellationToken ct = default(CancellationToken))
	    {
	        // Wrapped in a class because GetAsync requires T : class; a new instance per call
	        // keeps callers from altering a shared default.
	        var timeSpanExtension = new TimeSpanExtension {Expiration = expirationDelay};
            return this.GetAsync(timeSpanExtension, ct: ct);
	    }

	    protected virtual JsonSerializerSettings CreateDefaultJsonSerializerSettings()
		{
			const DateTimeZoneHandling dateTimeZoneHandling = DateTimeZoneHandling.Utc;

			// Keeps the zone handling for parsed and written times in line with
			// DefaultTimeZoneInfo. A mismatch throws on the first read of JsonSerializerSettings,
			// not at construction.
			if (DefaultTimeZoneInfo != TimeZoneInfo.Utc)
			{
				throw new Exception("Looks like either DateTimeZoneHandling or DefaultTimeZoneInfo were changed, but not coherently. Make sure they fit each other (e.g. both using Utc)");
			}

			// Dates are written with the first DateFormats entry, which is date only. Incoming
			// dates parse as DateTimeOffset, keeping their offset, and CheckAdditionalContent
			// false leaves content after the root value unchecked.
			return new JsonSerializerSettings
			{
				DateFormatString = DateFormats[0],
				DateFormatHandling = DateFormatHandling.IsoDateFormat,
				DateParseHandling = DateParseHandling.DateTimeOffset,
				DateTimeZoneHandling = dateTimeZoneHandling,
				NullValueHandling = NullValueHandling.Include,
				CheckAdditionalContent = false
			};
		}

		/// <summary>
		/// Supported DateTimeOffset formats. Cloud service returns in UTC but client can request resources using local offset.
		/// </summary>
		public string[] DateFormats
		{
			get
			{
				// A new array on every read, so a caller that edits the result affects nothing
				// else.
				return new[]
				{
					"yyyy-MM-dd",
					"yyyy-MM-ddTHH:mm:ssZ"
				};
			}
		}

        protected static string StripGetAndSet([NotNull] string rawKey)
        {
            // Null or whitespace is returned as it is, so the callers' own check raises the
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(rawKey)) { return rawKey; }

            // Only a leading Get or Set is replaced, both by one marker, so GetRecipesResource and
            // SetRecipesResource both become ___GETSET___RecipesResource. Matching is
            // case-sensitive, so a name starting with lowercase get stays unchanged.
            return Regex.Replace(rawKey, @"^(Get|Set)", "___GETSET___");
        }
    }
}
