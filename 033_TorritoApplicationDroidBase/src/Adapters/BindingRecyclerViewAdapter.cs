using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Droid.Base.Views.ViewHolders;

namespace Torrito.Application.Droid.Base.Adapters
{
    /// <summary>
    /// A recycler adapter over a list of item view models: each item's type maps to a view type (a
    /// layout id), each view type to a view holder class that is built on the inflated layout and
    /// handed the item.
    /// </summary>
    public abstract class BindingRecyclerViewAdapter<TItem, TCollection> : RecyclerView.Adapter where TCollection : class, IList<TItem>
    {
        protected BindingRecyclerViewAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected BindingRecyclerViewAdapter(Context context, RecyclerView recyclerView)
        {
            Context = context;
            RecyclerView = recyclerView;
        }

        public Context Context { get; }

        public RecyclerView RecyclerView { get; }

        /// <summary>The items shown; setting them does not refresh the list (callers notify).</summary>
        public TCollection Items { get; set; }

        /// <summary>Layout id (the view type) to the view holder class built for it.</summary>
        protected abstract IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping { get; }

        /// <summary>Item view model type to the layout id (the view type) that shows it.</summary>
        protected abstract IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping { get; }

        public override int ItemCount => Items?.Count ?? 0;

        /// <summary>The view type of the item's class, else of the nearest base class or interface that the mapping names.</summary>
        public override int GetItemViewType(int position)
        {
            var item = Items[position];
            var mapping = ViewModelTypeToViewTypeMapping;
            for (var type = item?.GetType(); type != null; type = type.BaseType)
            {
                if (mapping.TryGetValue(type, out var viewType))
                {
                    return viewType;
                }
            }

            var match = mapping.FirstOrDefault(pair => pair.Key.IsInstanceOfType(item));
            if (match.Key != null)
            {
                return match.Value;
            }

            throw new InvalidOperationException($"No view type for {item?.GetType().Name ?? "null"}");
        }

        /// <summary>Inflates the view type's layout and builds its view holder with the (View) constructor.</summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (!ViewTypeToViewholderTypeMapping.TryGetValue(viewType, out var holderType))
            {
                throw new InvalidOperationException($"No view holder for view type {viewType}");
            }

            var view = LayoutInflater.From(Context ?? parent?.Context).Inflate(viewType, parent, false);
            var holder = (RecyclerView.ViewHolder)Activator.CreateInstance(holderType, view);
            var layoutParams = GetLayoutParams(holder);
            if (layoutParams != null)
            {
                holder.ItemView.LayoutParameters = layoutParams;
            }

            OnViewHolderCreated(holder);
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is IBindableViewHolder bindable)
            {
                bindable.OnDetachFromWindow();
                bindable.SetViewModel(Items[position]);
                bindable.OnAttachToWindow();
            }
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            (holder as IBindableViewHolder)?.OnDetachFromWindow();
            base.OnViewRecycled(holder);
        }

        /// <summary>The layout parameters a new view holder's view gets; null keeps the layout's own.</summary>
        protected virtual ViewGroup.LayoutParams GetLayoutParams(RecyclerView.ViewHolder holder)
        {
            return null;
        }

        /// <summary>Runs once per new view holder.</summary>
        protected virtual void OnViewHolderCreated(RecyclerView.ViewHolder holder)
        {
        }
    }
}
