/*
 * Ingredient pairs a required Grocery with an optional amount or amount range. The constructor
 * runs its checks inside a try block, so every argument failure is rethrown as
 * DomainModelCreationException carrying the id. Properties are assigned only after all checks
 * pass.
 */
#region using

using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class Ingredient : Identifiable<string>
    {
        /// <exception cref="DomainModelCreationException"></exception>
        public Ingredient(string id, Grocery grocery, float? quantity = null, float? quantityUpTo = null) : base(id)
        {
            try
            {
                if (grocery == null)
                    throw new ArgumentNullException(nameof(grocery));

                // A null quantity means no amount is given. A given quantity must be positive, so
                // 0 or -1 fails.
                if (quantity != null && quantity <= 0F)
                    throw new ArgumentException("Quantity must be greater than 0 or null", nameof(quantity));

                // This range check runs only when both bounds exist. Quantity 2 with quantityUpTo
                // 1 fails, 2 with 2 passes, and an upper bound without a quantity is accepted.
                if (quantity != null && quantityUpTo != null && quantity > quantityUpTo)
                    throw new ArgumentException("QuantityUpTo must be greater than or equal to quantity or null",
                        nameof(quantityUpTo));
            }
            catch (Exception ex)
            {
                // The original ArgumentException or ArgumentNullException becomes the inner
                // exception, so callers catch one type and still see which argument failed.
                throw new DomainModelCreationException<Ingredient>(id, ex);
            }
            Grocery = grocery;
            Quantity = quantity;
            QuantityUpTo = quantityUpTo;
        }

        /// <summary>
        ///     grocery
        /// </summary>
        [DataMember(Name = "grocery")]
        public Grocery Grocery { get; }

        /// <summary>
        ///     quantity
        /// </summary>
        [DataMember(Name = "quantity")]
        public float? Quantity { get; }

        /// <summary>
        ///     up to quantity
        /// </summary>
        [DataMember(Name = "quantityUpTo")]
        public float? QuantityUpTo { get; }
    }
}
