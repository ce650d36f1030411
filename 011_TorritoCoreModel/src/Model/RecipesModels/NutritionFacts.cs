/*
 * Groups one or more NutritionFact entries for a portion described by ForQuantity and ForUnit. The
 * constructor requires a non-null, non-empty facts list and a non-null unit. Any failure is turned
 * into DomainModelCreationException.
 */
#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class NutritionFacts
    {
        /// <exception cref="DomainModelCreationException"></exception>
        public NutritionFacts(IReadOnlyList<NutritionFact> facts, float forQuantity, PluralForms forUnit)
        {
            try
            {
                if (facts == null)
                    throw new ArgumentNullException(nameof(facts));
                // An empty list fails here, even though a single NutritionFact may have an empty
                // Parts list.
                if (facts.Count <= 0)
                    throw new ArgumentException("Please provide at least one NutritionFact for this collection of facts",
                        nameof(facts));
                if (forUnit == null)
                    throw new ArgumentNullException(nameof(forUnit));
            }
            catch (Exception ex)
            {
                // This type has no identifier, so the text "n/a" is passed in its place.
                throw new DomainModelCreationException<NutritionFacts>("n/a", ex);
            }
            Facts = facts;
            // ForQuantity gets no range check, so 0 or a negative amount is stored as given.
            ForQuantity = forQuantity;
            ForUnit = forUnit;
        }

        /// <summary>
        ///     grouped nutrition facts
        /// </summary>
        [DataMember(Name = "nutritions")]
        public IReadOnlyList<NutritionFact> Facts { get; }

        /// <summary>
        ///     quantity of this portion size
        /// </summary>
        [DataMember(Name = "quantity")]
        public float ForQuantity { get; }

        /// <summary>
        ///     unit
        /// </summary>
        [DataMember(Name = "unit")]
        public PluralForms ForUnit { get; }
    }
}
