#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// One grocery on the purchase list with its quantity and the time it was ticked (null while
    /// open). The category is taken from the first letter of the BLS key (the food key group).
    /// </summary>
    [DataContract]
    public class PurchaseListGrocery
    {
        /// <summary>
        /// BLS key that the summary uses for the items copied into the ticked section.
        /// </summary>
        public const string CheckedKey = "checked";

        /// <summary>
        /// Section of the purchase list; the order of the members is the order of the sections.
        /// </summary>
        public enum GroceryGroupCategory
        {
            Meat,
            Fish,
            Fruits,
            Eggs,
            Noodles,
            Sweets,
            Bread,
            Vinegar,
            Drinks,
            Others,
            Checked
        }

        public PurchaseListGrocery(string blsKey, DateTimeOffset? checkedAt, Grocery grocery, float? quantity, float? quantityUpTo)
        {
            BlsKey = blsKey;
            CheckedAt = checkedAt;
            Grocery = grocery;
            Quantity = quantity;
            QuantityUpTo = quantityUpTo;
        }

        [DataMember(Name = "blsKey")]
        public string BlsKey { get; }

        [DataMember(Name = "checkedAt")]
        public DateTimeOffset? CheckedAt { get; set; }

        [DataMember(Name = "grocery")]
        public Grocery Grocery { get; }

        [DataMember(Name = "quantity")]
        public float? Quantity { get; }

        [DataMember(Name = "quantityUpTo")]
        public float? QuantityUpTo { get; }

        /// <summary>
        /// The recipe this grocery comes from, set when the list is merged over several recipes.
        /// </summary>
        public string RecipeId { get; set; }

        /// <summary>
        /// The recipes of all items that were combined into this one.
        /// </summary>
        public List<string> CombinedRecipeIds { get; set; }

        public GroceryGroupCategory GroceryCategory => GetCategory(BlsKey);

        private static GroceryGroupCategory GetCategory(string blsKey)
        {
            if (blsKey == CheckedKey)
                return GroceryGroupCategory.Checked;
            if (string.IsNullOrEmpty(blsKey))
                return GroceryGroupCategory.Others;

            switch (blsKey[0])
            {
                case 'U': // meat
                case 'V': // game, poultry, offal
                case 'W': // sausages
                    return GroceryGroupCategory.Meat;
                case 'T':
                    return GroceryGroupCategory.Fish;
                case 'F': // fruit
                case 'G': // vegetables
                case 'H': // pulses
                case 'K': // potatoes
                    return GroceryGroupCategory.Fruits;
                case 'E': // eggs
                case 'M': // milk and dairy
                    return GroceryGroupCategory.Eggs;
                case 'C': // cereals and pasta
                    return GroceryGroupCategory.Noodles;
                case 'S':
                    return GroceryGroupCategory.Sweets;
                case 'B': // bread
                case 'D': // bakery
                    return GroceryGroupCategory.Bread;
                case 'Q': // fats and oils
                case 'R': // spices, vinegar, condiments
                    return GroceryGroupCategory.Vinegar;
                case 'N': // soft drinks
                case 'P': // alcoholic drinks
                    return GroceryGroupCategory.Drinks;
                default:
                    return GroceryGroupCategory.Others;
            }
        }
    }
}
