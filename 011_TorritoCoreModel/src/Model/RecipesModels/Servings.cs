/*
 * Describes how many portions a recipe yields, with an optional upper bound and a flag for whether
 * amounts may be scaled.
 */
using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class Servings
    {
        public Servings(bool isScalable, PluralForms unit, float quantity, float? quantityUpTo)
        {
            // Only unit is checked. Quantity and quantityUpTo get no range or order check, so 4
            // with an upper bound of 2 is accepted.
            if (unit == null)
                throw new DomainModelCreationException<Servings>("no id", new ArgumentNullException(nameof(unit)));
 
            IsScalable = isScalable;
            Unit = unit;

            Quantity = quantity;
            QuantityUpTo = quantityUpTo;
        }

        [DataMember(Name = "isScalable")]
        public bool IsScalable { get; }

        [DataMember(Name = "quantity")]
        public float Quantity { get; }

        [DataMember(Name = "quantityUpTo")]
        public float? QuantityUpTo { get;  }

        [DataMember(Name = "unit", EmitDefaultValue = false)]
        public PluralForms Unit { get; }
    }
}
