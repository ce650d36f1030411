using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;

namespace Torrito.Application.Droid.Base.Adapters
{
    /// <summary>A binding adapter whose item views report a click through <see cref="ItemClick"/>.</summary>
    public abstract class BaseItemClickRecyclerViewAdapter<TItem, TCollection> : BindingRecyclerViewAdapter<TItem, TCollection> where TCollection : class, IList<TItem>
    {
        protected BaseItemClickRecyclerViewAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected BaseItemClickRecyclerViewAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>Called with the view holder whose item view was clicked.</summary>
        public Action<RecyclerView.ViewHolder> ItemClick { get; set; }

        protected override void OnViewHolderCreated(RecyclerView.ViewHolder holder)
        {
            base.OnViewHolderCreated(holder);
            holder.ItemView.Click += (sender, e) => ItemClick?.Invoke(holder);
        }
    }
}
