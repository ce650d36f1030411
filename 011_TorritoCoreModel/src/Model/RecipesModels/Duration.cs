#region using

using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// One timing entry of a recipe. When this is a time range title rather than a primary
    /// duration, Value is expected to be zero.
    /// </summary>
    [DataContract]
    public class Duration
    {
        public Duration(DurationType durationType, bool isPrimary, string title, PluralForms unit, float value)
        {
            // A unit is required, so display code can always fall back to its Other form. Title
            // and value are included only for the error message.
            if (unit == null)
                throw new DomainModelCreationException<Duration>($"value: {value}, title: {title}",
                    new ArgumentNullException(nameof(unit),
                        "Please provide at least PluralForms with 'other' set!"));
            DurationType = durationType;
            IsPrimary = isPrimary;
            Title = title;
            Unit = unit;
            Value = value;
        }

        /// <summary>
        ///     duration type
        /// </summary>
        [DataMember(Name = "durationType")]
        public DurationType DurationType { get; }

        /// <summary>
        ///     is this the primary duration?
        /// </summary>
        [DataMember(Name = "isPrimary")]
        public bool IsPrimary { get; }

        /// <summary>
        ///     time range title if this is not the primary duration
        /// </summary>
        [DataMember(Name = "title")]
        public string Title { get; }

        /// <summary>
        ///     time unit
        /// </summary>
        [DataMember(Name = "unit")]
        public PluralForms Unit { get; }

        /// <summary>
        ///     time duration. Is 0 (zero) for time range title
        /// </summary>
        [DataMember(Name = "value")]
        public float Value { get; }
    }
}
