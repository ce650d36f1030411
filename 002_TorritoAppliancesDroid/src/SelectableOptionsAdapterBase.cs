/*
 * Fixes the adapter's item type to CheckableItem<T>. The context-only constructor starts with an
 * empty list, and rows and change notices come from OptionsAdapterBase.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Base;

namespace Torrito.Appliances.Droid
{
    public class SelectableOptionsAdapterBase<T> : OptionsAdapterBase<CheckableItem<T>>
    {
        public SelectableOptionsAdapterBase(Context context) : base(context, new List<CheckableItem<T>>())
        {

        }

        public SelectableOptionsAdapterBase(Context context, List<CheckableItem<T>> items) : base(context, items)
        {

        }
    }
}
