/*
 * Hosts a loading view model's item collection in a RecyclerView and swaps between that list and a
 * RetryLoadingView as the view model's LoadState changes. OnCreateView builds the views and the
 * adapter. On each resume the base class subscribes to property changes and calls _update_all,
 * which applies the current state, and the first resume also starts the load. Later LoadState
 * changes arrive through ViewModel_PropertyChanged and go through the same HandleLoadStateChange.
 * Item clicks and the retry button are wired on resume and unwired on pause.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Adapters;

namespace Torrito.Application.Droid.Base.Fragments
{
    /// <summary>
    /// A fragment that shows a loading view model's content in a list (vertical_recyclerview of
    /// its layout) and, in its place, the retry-loading view (retryloadingview) while the content
    /// loads or after it failed; retry reloads. The view model starts loading when the fragment
    /// first resumes.
    /// </summary>
    public abstract class BaseContentLoadingFragment<TItem, TViewModel> : BaseFragment<TViewModel>
        where TViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<TItem>>
    {
        protected BaseContentLoadingFragment()
        {
        }

        protected BaseContentLoadingFragment(TViewModel viewModel) : base(viewModel)
        {
        }

        protected BaseContentLoadingFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The fragment's layout.</summary>
        protected abstract int LayoutId { get; }

        /// <summary>The list that shows the content.</summary>
        public RecyclerView ContentView { get; private set; }

        public BaseItemClickRecyclerViewAdapter<TItem, ObservableRangeCollection<TItem>> Adapter { get; private set; }

        public RetryLoadingView RetryLoadingView { get; private set; }

        protected abstract BaseItemClickRecyclerViewAdapter<TItem, ObservableRangeCollection<TItem>> CreateAdapter();

        protected abstract RecyclerView.LayoutManager CreateLayoutManager();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var root = inflater.Inflate(LayoutId, container, false);
            SetupViews(root, savedInstanceState);
            return root;
        }

        /// <summary>Finds the list and the retry-loading view and sets up the adapter (before the layout manager, which may read it).</summary>
        protected virtual void SetupViews(View root, Bundle savedInstanceState)
        {
            ContentView = root.FindViewById<RecyclerView>(Resource.Id.vertical_recyclerview);
            RetryLoadingView = root.FindViewById<RetryLoadingView>(Resource.Id.retryloadingview);
            Adapter = CreateAdapter();
            ContentView.SetLayoutManager(CreateLayoutManager());
            ContentView.SetAdapter(Adapter);
        }

        public override void OnResume()
        {
            base.OnResume();
            // base.OnResume has already subscribed to PropertyChanged, so any LoadState change
            // during this reload is seen; checking for Initial keeps a later resume from loading
            // again.
            if (ViewModel != null && ViewModel.LoadState == ReadOnlyLoadState.Initial)
            {
                ViewModel.TriggerReload();
            }
        }

        protected override void _update_all()
        {
            base._update_all();
            // RetryLoadingView is null until OnCreateView has run or when the layout lacks it, and
            // then no state is shown.
            if (ViewModel != null && RetryLoadingView != null)
            {
                HandleLoadStateChange(ViewModel.LoadState);
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            // nameof on the closed generic type yields just "LoadState", matching PropertyName
            // when that property changes.
            if (e.PropertyName == nameof(BaseContentLoadingViewModel<ObservableRangeCollection<TItem>>.LoadState) && RetryLoadingView != null)
            {
                HandleLoadStateChange(ViewModel.LoadState);
            }
        }

        /// <summary>Shows the busy indicator while loading, the error with a retry button after a failure, else the list.</summary>
        protected virtual void HandleLoadStateChange(ReadOnlyLoadState state)
        {
            if (state == null)
            {
                return;
            }

            // A full load hides the list behind the indicator. Loading further content fails this
            // test and, unless an error or no-data state holds, ends in the last branch with the
            // list visible.
            if (state.IsLoading && !state.IsLoadingAdditionalContent)
            {
                ContentView.Visibility = ViewStates.Invisible;
                RetryLoadingView.ShowLoadingIndicator();
            }
            else if (state.IsFatalErrorOccured)
            {
                ContentView.Visibility = ViewStates.Invisible;
                RetryLoadingView.SetErrorText(ViewModel.LoadErrorMessage);
                RetryLoadingView.ShowRetryButton(true);
            }
            else if (state.IsNoDataAvailable)
            {
                ContentView.Visibility = ViewStates.Invisible;
                RetryLoadingView.SetErrorText(ViewModel.LoadEmptyContentMessage);
                RetryLoadingView.ShowRetryButton(false);
            }
            else
            {
                // This is a reference comparison: the adapter is repointed only when the view
                // model holds a different collection object, and changes inside the same
                // collection are not handled here.
                if (Adapter != null && Adapter.Items != ViewModel.Content)
                {
                    HandleContentSwap();
                }

                RetryLoadingView.HideAll();
                ContentView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>Shows the view model's new content collection in the list.</summary>
        protected virtual void HandleContentSwap()
        {
            if (Adapter == null)
            {
                return;
            }

            // Set before notifying, so the adapter's rebind reads the new collection.
            Adapter.Items = ViewModel.Content;
            Adapter.NotifyDataSetChanged();
        }

        /// <summary>Called with the view holder of a clicked item.</summary>
        protected virtual void OnContentItemClicked(RecyclerView.ViewHolder viewHolder)
        {
        }

        public override void RegisterEvents()
        {
            base.RegisterEvents();
            if (Adapter != null)
            {
                // Assignment, not +=, so the adapter keeps one handler, and the null in
                // UnregisterEvents clears it.
                Adapter.ItemClick = OnContentItemClicked;
            }

            if (RetryLoadingView != null)
            {
                RetryLoadingView.RetryClick += RetryLoadingView_RetryClick;
            }
        }

        public override void UnregisterEvents()
        {
            if (Adapter != null)
            {
                Adapter.ItemClick = null;
            }

            if (RetryLoadingView != null)
            {
                RetryLoadingView.RetryClick -= RetryLoadingView_RetryClick;
            }

            // The base runs last, the reverse of RegisterEvents.
            base.UnregisterEvents();
        }

        private void RetryLoadingView_RetryClick(object sender, EventArgs e)
        {
            // Does nothing when there is no view model or no retry command.
            ViewModel?.RetryCommand?.Execute(null);
        }
    }
}
