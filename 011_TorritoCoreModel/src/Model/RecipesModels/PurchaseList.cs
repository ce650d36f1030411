/*
 * Wraps the purchase list entries without checking them. The property is private, but
 * DataContractSerializer still writes it as "entries".
 */
#region using

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class PurchaseList
    {
        public PurchaseList(IReadOnlyList<PurchaseListEntry> purchaseListEntries)
        {
            PurchaseListEntries = purchaseListEntries;
        }

        [DataMember(Name = "entries")]
        private IReadOnlyList<PurchaseListEntry> PurchaseListEntries { get; }
    }
}
