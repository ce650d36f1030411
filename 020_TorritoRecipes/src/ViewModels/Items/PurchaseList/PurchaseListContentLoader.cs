using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.PurchaseList
{
    /// <summary>
    /// Loads the purchase list rows and keeps the collection it handed out, so that rows can be
    /// replaced in place after a local change without a new load.
    /// </summary>
    public class PurchaseListContentLoader : EnumerableContentLoader<PropertyChangedBase>
    {
        public PurchaseListContentLoader(Func<Task<IEnumerable<PropertyChangedBase>>> load) : base(load)
        {
        }

        public ObservableRangeCollection<PropertyChangedBase> Content { get; private set; }

        public override async Task<ObservableRangeCollection<PropertyChangedBase>> LoadContentAsync()
        {
            return Content = await base.LoadContentAsync().ConfigureAwait(false);
        }

        public void ReplaceContentAndUpdateLoadState(IEnumerable<PropertyChangedBase> items)
        {
            Content?.ReplaceRange(items);
        }
    }
}
