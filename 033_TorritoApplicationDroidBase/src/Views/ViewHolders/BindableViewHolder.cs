using System;
using System.ComponentModel;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;

namespace Torrito.Application.Droid.Base.Views.ViewHolders
{
    /// <summary>Untyped access to a bindable view holder, for the adapters.</summary>
    public interface IBindableViewHolder
    {
        void SetViewModel(object viewModel);

        void OnAttachToWindow();

        void OnDetachFromWindow();
    }

    /// <summary>
    /// A view holder that shows one item view model; setting the view model fills the views
    /// (<see cref="OnViewModelSet"/>), and while the holder is attached the item's property changes
    /// reach <see cref="ViewModel_PropertyChanged"/>.
    /// </summary>
    public class BindableViewHolder<TViewModel> : RecyclerView.ViewHolder, IBindableViewHolder where TViewModel : class
    {
        private TViewModel _viewModel;
        private bool _attached;

        public BindableViewHolder(View itemView) : base(itemView)
        {
        }

        protected BindableViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Android.Content.Context Context => ItemView?.Context;

        public TViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                var attached = _attached;
                if (attached)
                {
                    OnDetachFromWindow();
                }

                _viewModel = value;
                OnViewModelSet();
                if (attached)
                {
                    OnAttachToWindow();
                }
            }
        }

        void IBindableViewHolder.SetViewModel(object viewModel) => ViewModel = viewModel as TViewModel;

        /// <summary>Fills the views from the new view model.</summary>
        protected virtual void OnViewModelSet()
        {
        }

        protected virtual void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public virtual void OnAttachToWindow()
        {
            if (_attached)
            {
                return;
            }

            _attached = true;
            if (_viewModel is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += ViewModel_PropertyChanged;
            }

            RegisterEvents();
        }

        public virtual void OnDetachFromWindow()
        {
            if (!_attached)
            {
                return;
            }

            _attached = false;
            UnregisterEvents();
            if (_viewModel is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= ViewModel_PropertyChanged;
            }
        }

        /// <summary>Subscribes the view events while attached.</summary>
        public virtual void RegisterEvents()
        {
        }

        public virtual void UnregisterEvents()
        {
        }
    }
}
