#region using

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// The groceries for one recipe at the given servings. The constructor does no checks, so every
    /// value may be null.
    /// </summary>
    [DataContract]
    public class PurchaseListEntry
    {
        public PurchaseListEntry(IReadOnlyList<PurchaseListGrocery> purchaseListGroceries, RecipeLight recipe,
            Servings servings)
        {
            Groceries = purchaseListGroceries;
            Recipe = recipe;
            Servings = servings;
        }

        /// <summary>
        ///     List of groceries. The collection contains only one entry per grocery type
        /// </summary>
        [DataMember(Name = "groceries")]
        public IReadOnlyList<PurchaseListGrocery> Groceries { get; }

        /// <summary>
        /// The serving count that the grocery amounts refer to.
        /// </summary>
        [DataMember(Name = "servings")]
        public Servings Servings { get; }

        /// <summary>
        ///     The recipe used for this entry of the purchase list
        /// </summary>
        [DataMember(Name = "recipe")]
        public RecipeLight Recipe { get; }
    }
}
