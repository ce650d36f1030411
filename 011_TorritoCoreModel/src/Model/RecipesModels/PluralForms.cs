/*
 * Holds the forms of a word for the plural categories zero, one, two, few, many and other. Only
 * Other is required, and the other forms default to null.
 */
using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class PluralForms
    {
        public PluralForms(string other, string few = null, string many = null, string one = null, string two = null,
            string zero = null)
        {
            // Only null is rejected. string.Empty is accepted for other, so a blank label stays
            // possible. The exception gets null as its identifier because this type has none.
            if (other == null)
                throw new DomainModelCreationException<PluralForms>(null,
                    new ArgumentNullException(nameof(other),
                        $"Please provide at least text for '{nameof(other)}'. If left blank on purpose, provide string.Empty"));

            Few = few;
            Many = many;
            One = one;
            Other = other;
            Two = two;
            Zero = zero;
        }

        [DataMember(Name = "few")]
        public string Few { get; }

        [DataMember(Name = "many")]
        public string Many { get; }

        [DataMember(Name = "one")]
        public string One { get; }

        [DataMember(Name = "other")]
        public string Other { get; }

        [DataMember(Name = "two")]
        public string Two { get; }

        [DataMember(Name = "zero")]
        public string Zero { get; }
    }
}
