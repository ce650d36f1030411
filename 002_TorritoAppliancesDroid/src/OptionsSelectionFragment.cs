/*
 * Presents a list of selectable extras for an option type T and forwards each tap to an
 * OptionsSelectionViewModel<T>. The model is handed over through ViewModelCache: CreateInstance
 * stores it under a fixed id, puts only that id in the arguments, and OnCreate reads it back. The
 * list is a snapshot of ViewModel.Extras that is rebuilt when the model reports that Extras, or
 * every property, changed. A tap therefore changes the model, and the display follows. Scheduler
 * events from the model drive the host activity's loading indicator, and they are handled only
 * between OnResume and OnPause.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System;
using Appliances_Droid;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Base.Services;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.Services;
using Torrito.Application.Base;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Interfaces;
using System.ComponentModel;
using System.Linq;
using Torrito.Appliances.Base;

namespace Torrito.Appliances.Droid
{
    public class OptionsSelectionFragment<T> : BaseFragment<OptionsSelectionViewModel<T>> where T : struct, IComparable
    {
        public static string ViewModelBundleKey = "ViewModel";

        private Android.Support.V7.Widget.Toolbar _toolbar;

        private OptionsSelectionAdapter<T> _adapter;
        private RelativeLayout _overlay;
        private ListView _extrasListView;
        private List<CheckableItem<T>> _items;

        private Button _acceptButton;

        /// <summary>
        /// Fixed cache key used by every instance. The bundle carries this string, not the model
        /// itself.
        /// </summary>
        private const string ViewModelBundleId = "OptionsSelectionModelId";

        public static OptionsSelectionFragment<T> CreateInstance(OptionsSelectionViewModel<T> viewModel)
        {
            ViewModelCache.Instance.Put<OptionsSelectionViewModel<T>>(viewModel, ViewModelBundleId);

            var bundle = new Bundle();
            bundle.PutString(ViewModelBundleKey, ViewModelBundleId);
            // RetainInstance keeps this fragment object, together with its view model, across
            // configuration changes.
            var fragment = new OptionsSelectionFragment<T> { Arguments = bundle, RetainInstance = true };

            return fragment;
        }

        public OptionsSelectionFragment() : base(new ViewModelLocatorService())
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // With no arguments, an empty key or a cache miss, SetCustomViewModel is not called
            // and the view model is left to BaseFragment.
            if (Arguments != null)
            {
                var viewModelParameter = Arguments.GetString(ViewModelBundleKey);
                if (!string.IsNullOrEmpty(viewModelParameter))
                {
                    var viewModel = ViewModelCache.Instance.GetViewModel<OptionsSelectionViewModel<T>>(viewModelParameter);
                    if (viewModel != null)
                    {
                        SetCustomViewModel(viewModel);
                    }
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.optionsselection, container, false); //setup layout elements
            _toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.optionselection_toolbar);
            _toolbar.Title = GlobalAppContext.Instance.LocalizationService.Localize("APP__PROGRAMM_EXTRAS");
            // A failure to load the back icon is swallowed and leaves the toolbar without one. The
            // navigation click still finishes the activity.
            try
            {
                _toolbar.NavigationIcon = ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
            }
            catch (Exception)
            {
            }

            _toolbar.NavigationClick += _toolbar_NavigationClick;
            _overlay = view.FindViewById<RelativeLayout>(Resource.Id.optionselection_loadingoverlay);

            _extrasListView = view.FindViewById<ListView>(Resource.Id.optionselection_extraslist);
            _acceptButton = view.FindViewById<Button>(Resource.Id.optionselection_button);
            _acceptButton.Text = GlobalAppContext.Instance.LocalizationService.Localize("APP__BUTTON_CONFIRM_CHOICE");

            // Each extra becomes a new CheckableItem, so the adapter shows a snapshot. Later
            // changes reach it only through _update_extras.
            _items = ViewModel.Extras.Select(vm => new CheckableItem<T>(vm.Title, vm.Description, vm.IsSelected, vm.IsWriteable, vm.ExtrasType)).ToList();
            _adapter = new OptionsSelectionAdapter<T>(Context, _items);
            _extrasListView.Adapter = _adapter;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps one handler per event. It also
            // stops scheduler events from reaching a paused fragment.
            ViewModel.DeviceScheduler.PropertyChanged += DeviceScheduler_PropertyChanged;

            _extrasListView.ItemClick += _extrasListView_ItemClick;
            _acceptButton.Click += _acceptButton_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.DeviceScheduler.PropertyChanged -= DeviceScheduler_PropertyChanged;

            _extrasListView.ItemClick -= _extrasListView_ItemClick;
            _acceptButton.Click -= _acceptButton_Click;
        }

        /// <summary>
        /// Confirming only finishes the activity. Each selection was already sent to the view model
        /// when it was tapped.
        /// </summary>
        private void _acceptButton_Click(object sender, EventArgs e)
        {
            Activity.Finish();
        }

        private void _extrasListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Sends the tapped row's Value to the view model instead of toggling the row locally.
            // The row changes when the model raises Extras.
            ViewModel.SelectExtra(_adapter.Items[e.Position].Value);
        }

        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            Activity.Finish();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only "Extras" and a null or empty name cause a refresh. By the
                // INotifyPropertyChanged convention, an empty name means every property changed.
                // Other names are ignored.
                case "Extras":
                    {
                        _update_extras();
                        return;
                    }
            }
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
            }
        }

        private void DeviceScheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Start and finish both defer to IsVisualUserFeedbackRequired, so the indicator
                // follows the scheduler's current state rather than the event kind.
                case "SchedulerTaskStarted":
                case "SchedulerTaskFinished":
                    DeviceOptionSelectionPipelineUpdate(ViewModel.DeviceScheduler.IsVisualUserFeedbackRequired); //notify user on start / end of operation
                    break;

                case "SchedulerTaskFailed":
                    {
                        // A failure hides the indicator and clears the scheduler's error list.
                        StopLoadingIndicator();
                        ViewModel.DeviceScheduler.Errors.Clear();
                        break;
                    }
                default: break;
            }
        }

        private void DeviceOptionSelectionPipelineUpdate(bool needsUpdate)
        {
            if (needsUpdate)
            {
                StartLoadingIndicator();
            }
            else
            {
                StopLoadingIndicator();
            }
        }

        #region WasherApp StatusLoading

        private void StartLoadingIndicator()
        {
            // Loading feedback appears only when the host activity implements ILoadableActivity.
            // Otherwise both helpers do nothing.
            ILoadableActivity activity = Activity as ILoadableActivity;
            activity?.StartLoading();
        }

        private void StopLoadingIndicator()
        {
            ILoadableActivity activity = Activity as ILoadableActivity;
            activity?.EndLoading();
        }

        #endregion WasherApp StatusLoading

        #region ui update

        /// <summary>
        /// Rebuilds the snapshot from the model and hands the new list to the adapter.
        /// </summary>
        private void _update_extras()
        {
            _items = ViewModel.Extras.Select(vm => new CheckableItem<T>(vm.Title, vm.Description, vm.IsSelected, vm.IsWriteable, vm.ExtrasType)).ToList();
            _adapter.Items.Clear();
            _adapter.Items = _items;
        }

        protected override void _update_all()
        {
            _update_extras();
        }

        #endregion ui update
    }

    /// <summary>
    /// Binds each CheckableItem's title, selected state and enabled state onto a CheckableListItem
    /// row.
    /// </summary>
    public class OptionsSelectionAdapter<T> : SelectableOptionsAdapterBase<T> where T : struct, IComparable
    {
        private Context _baseContext;

        private bool _disableNonSelected;

        public OptionsSelectionAdapter(Context context, List<CheckableItem<T>> newItems) : base(context, newItems)
        {
            _baseContext = context;
        }

        #region ListView adapter

        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            Torrito.Appliances.Droid.BaseViews.CheckableListItem listItem = null;
            // A new row is created only when no convertView is given. A recycled CheckableListItem
            // is reused.
            if (convertView == null)
            {
                listItem = new BaseViews.CheckableListItem(_baseContext);
            }

            if (convertView is Torrito.Appliances.Droid.BaseViews.CheckableListItem)
                listItem = convertView as Torrito.Appliances.Droid.BaseViews.CheckableListItem;

            listItem.SetHeader(Items[position].Title);

            listItem.SetSelected(Items[position].IsSelected);
            listItem.SetEnabled(Items[position].IsEnabled);

            return listItem;
        }

        #endregion ListView adapter
    }
}
