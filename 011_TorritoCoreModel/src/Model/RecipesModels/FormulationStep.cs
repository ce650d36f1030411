#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    ///     Formulation step in recipes
    /// </summary>
    [DataContract]
    public class FormulationStep : Identifiable<string>
    {
        /// <exception cref="DomainModelCreationException"></exception>
        public FormulationStep(string id, Uri image, IReadOnlyList<Ingredient> ingredients, int number,
            Uri previewImage, IReadOnlyList<DeviceSetting> settings, string text, IReadOnlyList<Timer> timers,
            IReadOnlyList<string> utensils) : base(id)
        {
            // Checks run in order and only the first failing one is reported. A null id therefore
            // hides any later problem with lists or text.
            Exception innerEx = null;

            // Ingredient, setting and timer lists must be non-null but may be empty. Utensils and
            // images are not checked and may be null.
            if (string.IsNullOrWhiteSpace(id))
                innerEx = new ArgumentNullException(nameof(id), $"{nameof(id)} must not be null or whitespace!");
            else if (ingredients == null)
                innerEx = new EmptyListRequiredException(nameof(ingredients));
            else if (settings == null)
                innerEx = new EmptyListRequiredException(nameof(settings));
            else if (timers == null)
                innerEx = new EmptyListRequiredException(nameof(timers));
            else if (string.IsNullOrWhiteSpace(text))
                innerEx = new ArgumentException("Please provide a formulation text", nameof(text));

            // The single failure is wrapped with the id as context. Nothing is assigned before
            // this point, so no half-built step escapes.
            if (innerEx != null)
                throw new DomainModelCreationException<FormulationStep>(id, innerEx);

            Image = image;
            Ingredients = ingredients;
            Number = number;
            PreviewImage = previewImage;
            Settings = settings;
            Text = text;
            Timers = timers;
            Utensils = utensils;
        }

        /// <summary>
        ///     image of the prepared meal of this step
        /// </summary>
        [DataMember(Name = "image")]
        public Uri Image { get; }

        /// <summary>
        ///     list of used ingredients in this step
        /// </summary>
        [DataMember(Name = "ingredients")]
        public IReadOnlyList<Ingredient> Ingredients { get; }

        /// <summary>
        ///     step number within all formulation steps
        /// </summary>
        [DataMember(Name = "number")]
        public int Number { get; }

        /// <summary>
        ///     image of necessary Torrito DOP after this step
        /// </summary>
        [DataMember(Name = "previewImage")]
        public Uri PreviewImage { get; }

        /// <summary>
        ///     necessary device settings
        /// </summary>
        [DataMember(Name = "settings")]
        public IReadOnlyList<DeviceSetting> Settings { get; }

        /// <summary>
        ///     formulation text
        /// </summary>
        [DataMember(Name = "text")]
        public string Text { get; }

        /// <summary>
        ///     necessary timers
        /// </summary>
        [DataMember(Name = "timers")]
        public IReadOnlyList<Timer> Timers { get; }

        /// <summary>
        ///     list of utensils for this step
        /// </summary>
        [DataMember(Name = "utensils")]
        public IReadOnlyList<string> Utensils { get; }
    }
}
