/*
 * Defines a recipe model on two levels. RecipeLight holds list data such as title, tags,
 * durations, videos and ratings. Recipe extends it with steps, ingredients, nutrition, servings
 * and utensils. Recipe is built from an existing RecipeLight through the copy constructor, so the
 * base checks run again. Each constructor checks its arguments before assigning any and reports
 * problems as a DomainModelCreationException wrapping the specific argument exception. MainTag is
 * derived from MainTagId and Tags rather than stored.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    ///     Represents a light version of a recipe.
    ///     If you need more detail, use <see cref="Recipe" />
    /// </summary>
    [DataContract]
    public class RecipeLight : Identifiable<string>
    {
        /// <summary>
        /// This copy constructor reads every property of light and passes it to the main
        /// constructor, so all checks run again on the copied values. light must not be null.
        /// </summary>
        public RecipeLight(RecipeLight light)
            : this(light.Id, light.Creator, light.Durations, light.IsFavorite, light.MainTagId, light.Rating,
                light.RatingOfCurrentUser, light.ReleaseDate, light.Tags, light.ThumbnailImage, light.Title, light.Videos)
        {
        }

        /// <exception cref="DomainModelCreationException"></exception>
        public RecipeLight(string id, CreatorType creator, IReadOnlyList<Duration> durations,
            bool? isFavorite, string mainTagId, Rating rating, byte? ratingOfCurrentUser, DateTimeOffset releaseDate, IReadOnlyList<BaseTag> tags, Uri thumbnailImage, string title,
            IReadOnlyList<BaseVideo> videos)
            : base(id)
        {
            // The checks form one else-if chain, so only the first failing condition is reported,
            // and the exception is thrown once after the chain.
            Exception innerEx = null;

            // Each list must be non-null but may be empty. A given mainTagId must match the Id of
            // some tag: with tags a and b, "b" passes, "c" fails, and any mainTagId with no tags
            // fails. A null ratingOfCurrentUser compares false against both bounds under lifted
            // operators, so null passes while 0 or 6 fails.
            if (string.IsNullOrWhiteSpace(id))
                innerEx = new ArgumentNullException(nameof(id), $"{nameof(id)} must not be null or whitespace!");
            else if (durations == null)
                innerEx = new EmptyListRequiredException(nameof(durations));
            else if (tags == null)
                innerEx = new EmptyListRequiredException(nameof(tags));
            else if (videos == null)
                innerEx = new EmptyListRequiredException(nameof(videos));
            else if (tags.Count < 1 && mainTagId != null)
                innerEx = new ArgumentException("mainTagId was given, but no tags");
            else if (mainTagId != null && !tags.Any(tag => tag.Id == mainTagId))
                innerEx = new ArgumentException($"There isn't any tag with id '{mainTagId}' in 'tags'");
            else if ((ratingOfCurrentUser < 1 || ratingOfCurrentUser > 5))
                innerEx = new ArgumentOutOfRangeException(nameof(ratingOfCurrentUser), ratingOfCurrentUser, "The user's rating has to be between 1 and 5");

            if (innerEx != null)
                throw new DomainModelCreationException<RecipeLight>(id, innerEx);

            // The lists are stored by reference, so later changes to a caller's mutable backing
            // list show through these properties.
            Creator = creator;
            Durations = durations;
            IsFavorite = isFavorite;
            MainTagId = mainTagId;
            Rating = rating;
            RatingOfCurrentUser = ratingOfCurrentUser;
            ReleaseDate = releaseDate;
            Tags = tags;
            ThumbnailImage = thumbnailImage;
            Title = title;
            Videos = videos;
        }

        /// <summary>
        /// Creater type
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public CreatorType Creator { get; }

        /// <summary>
        ///     a collection of available cooking durations
        /// </summary>
        [DataMember(Name = "durations")]
        public IReadOnlyList<Duration> Durations { get; }

        /// <summary>
        ///     wether or not this recipe is favored by the user
        ///     A null value means there is no information or unclear
        /// </summary>
        [DataMember(Name = "isFavorite")]
        public bool? IsFavorite { get; }

        /// <summary>
        ///     if any, the link to the main tag
        /// </summary>
        [DataMember(Name = "mainTagId")]
        public string MainTagId { get; }

        /// <summary>
        ///     the main tag of this recipe. NULL if there isn't any
        /// </summary>
        public BaseTag MainTag
        {
            // The constructor guarantees that a non-null MainTagId matches a tag, so First finds
            // one. A null MainTagId returns null without searching. The lookup runs again on every
            // access.
            get { return MainTagId == null ? null : Tags.First(tag => tag.Id == MainTagId); }
        }

        /// <summary>
        ///     The rating of this recipe
        /// </summary>
        [DataMember(Name = "rating", EmitDefaultValue = false)]
        public Rating Rating { get; }

        /// <summary>
        /// The <b>current user's</b> rating of this recipe - NULL if the app wasn't able to retrieve this info 
        /// </summary>
        [DataMember(Name = "ratingOfCurrentUser", EmitDefaultValue = false)]
        public byte? RatingOfCurrentUser { get; }

        /// <summary>
        ///     release date
        /// </summary>
        [DataMember(Name = "releaseDate")]
        public DateTimeOffset ReleaseDate { get; }

        /// <summary>
        ///     the collection of available recipe tags
        /// </summary>
        [DataMember(Name = "tags")]
        public IReadOnlyList<BaseTag> Tags { get; }

        /// <summary>
        ///     the thumbnail image for the recipe
        /// </summary>
        [DataMember(Name = "thumbnailImage")]
        public Uri ThumbnailImage { get; }

        /// <summary>
        ///     recipe title
        /// </summary>
        [DataMember(Name = "title")]
        public string Title { get; }

        /// <summary>
        ///     the collection of available recipe videos
        /// </summary>
        [DataMember(Name = "videos")]
        public IReadOnlyList<BaseVideo> Videos { get; }
    }

    /// <summary>
    ///     Represents recipe details that are hard to load if need for many recipes at once
    /// </summary>
    [DataContract]
    public class Recipe : RecipeLight
    {
        /// <exception cref="DomainModelCreationException"></exception>
        public Recipe(IReadOnlyList<FormulationStep> formulationSteps, Uri healthEncyclopedia, Uri image,
            IReadOnlyList<Ingredient> ingredients, NutritionFacts nutritionFacts, Servings servings,
            IReadOnlyList<string> utensils, RecipeLight light, string recommendation = null, string note = null, string orderPlacementUri = null)
            : base(light)
        {
            // Any exception raised in this block, including the argument exceptions thrown here,
            // is rethrown as DomainModelCreationException<Recipe>.
            try
            {
                // Unlike the lists in RecipeLight, utensils, formulationSteps and ingredients must
                // have at least one item, and null and empty fail the same way.
                if (utensils == null || utensils.Count <= 0)
                    throw new ArgumentException("Argument must be not null and have items", nameof(utensils));
                if (null == healthEncyclopedia)
                    throw new ArgumentNullException(nameof(healthEncyclopedia));
                if (null == image)
                    throw new ArgumentNullException(nameof(image));
                if (light == null)
                    throw new ArgumentNullException(nameof(light));
                if (formulationSteps == null || formulationSteps.Count < 1)
                    throw new ArgumentException("Argument must be not null and have items", nameof(formulationSteps));
                if (ingredients == null || ingredients.Count < 1)
                    throw new ArgumentException("Argument must be not null and have items", nameof(ingredients));
                if (nutritionFacts == null)
                    throw new ArgumentNullException(nameof(nutritionFacts));
                if (servings == null)
                    throw new ArgumentNullException(nameof(servings));
            }
            catch (Exception ex)
            {
                // The identifying text falls back from the light's Id to its Title, then to the
                // image URI, then to "n/a".
                throw new DomainModelCreationException<Recipe>(light?.Id ?? light.Title ?? image?.ToString() ?? "n/a", ex);
            }

            FormulationSteps = formulationSteps;
            HealthEncyclopedia = healthEncyclopedia;
            Image = image;
            Ingredients = ingredients;
            // note, recommendation and orderPlacementUri are optional and never checked, so null
            // stays null.
            Note = note;
            
            NutritionFacts = nutritionFacts;
            Recommendation = recommendation;
            Servings = servings;
            Utensils = utensils;
            OrderPlacementUri = orderPlacementUri;
           }

        [DataMember(Name = "formulationSteps")]
        public IReadOnlyList<FormulationStep> FormulationSteps { get; }

        [DataMember(Name = "healthEncyclopedia")]
        public Uri HealthEncyclopedia { get; }

        [DataMember(Name = "image")]
        public Uri Image { get; }

        /// <summary>
        /// Held as a string rather than a Uri and serialized under the name "orderUri".
        /// </summary>
        [DataMember(Name = "orderUri")]
        public string OrderPlacementUri { get; }

        [DataMember(Name = "ingredients")]
        public IReadOnlyList<Ingredient> Ingredients { get; }

        /// <summary>
        /// Note is the only settable property in either class, so it can change after construction.
        /// EmitDefaultValue = false omits it when null.
        /// </summary>
        [DataMember(Name = "note", EmitDefaultValue = false)]
        public string Note { get; set; }

        [DataMember(Name = "nutritionFacts")]
        public NutritionFacts NutritionFacts { get; }

        [DataMember(Name = "recommendation")]
        public string Recommendation { get; }

        [DataMember(Name = "servings")]
        public Servings Servings { get; }

        [DataMember(Name = "utensils")]
        public IReadOnlyList<string> Utensils { get; }
    }
}
