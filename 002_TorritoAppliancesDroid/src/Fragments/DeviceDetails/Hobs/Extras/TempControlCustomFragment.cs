/*
 * Shows the user's custom temp-control dishes as a filterable list, with edit and delete on each
 * row and an empty-state text. OnStart asks the view model to reload. When IsDataLoaded is raised
 * and TempControlItems has an entry under key 1, SetupList builds a fresh adapter and hands those
 * items to its filter, which refreshes the rows and the empty state. Row deletes come back here
 * through BuildSnackBar, whose callback commits the delete unless undo clears it, and edits come
 * back through OpenAddTempControlDialog. The host activity must implement ITempControlTab, which
 * is captured in OnAttach.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl;
using Torrito.Appliances.Droid.Utils;
using Torrito.Appliances.NSSD.Configuration;
using Torrito.Appliances.NSSD.Specification.ValueTypes;
using Torrito.Appliances.Services;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Core.ComponentModel;
using Fragment = Android.Support.V4.App.Fragment;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
    public class TempControlCustomFragment : BaseFragment<TempControlCustomViewModel>, ITempControlCustom
    {
        /// <summary>
        /// Tag under which the dish dialog is shown and looked up again before the next one is
        /// opened.
        /// </summary>
        private const string _addCustomTempControlTag = "add_custom_temp_control_dialog_fragment";
        private RecyclerView _tempControlDetailsRecyclerView;
        private TempControlListAdapter _tempControlDetailsRecyclerViewAdapter;
        private RecyclerView.LayoutManager _layoutManager;
        private FrameLayout _detailsFrame;
        private View _listView;
        private TextView _emptyTextView;
        /// <summary>
        /// Callback of the most recent snackbar; the undo action clears its flag, so it must be the
        /// one built together with that snackbar.
        /// </summary>
        private DismissableSnackbarCallback _snackBarCallback;
        private Snackbar _snackbar;
        private ITempControlTab _tempControl;

        public TempControlCustomFragment() : base(new ViewModelLocatorService())
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.temp_control_details_view, container, false);
            var detailsTextView = view.FindViewById<TextView>(Resource.Id.temp_control_details_textview);
            detailsTextView.Text = ViewModel.TempControlCustomText;

            _detailsFrame = view.FindViewById<FrameLayout>(Resource.Id.temp_control_details_frame);
			_listView = inflater.Inflate(Resource.Layout.temp_control_details_recycler_view, container, false);
            _detailsFrame.AddView(_listView);

			_emptyTextView = _listView.FindViewById<TextView>(Resource.Id.temp_control_recycler_view_empty_title);
			_emptyTextView.Text = ViewModel.EmptyListInfoText;

			var items = new List<PropertyChangedBase>();

			// A placeholder adapter over an empty list that is never attached to the RecyclerView,
			// so ToggleNoResults below sees an ItemCount of 0 and shows the empty text until
			// SetupList replaces it.
			_tempControlDetailsRecyclerViewAdapter = new TempControlListAdapter(items, isCustomItem: true, context: this.Activity, parentCustom: this);
            _tempControlDetailsRecyclerView = _listView.FindViewById<RecyclerView>(Resource.Id.temp_control_recycler_view);
            _tempControlDetailsRecyclerView.Visibility = ViewStates.Gone;
            ToggleNoResults();
            
            return view;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            try
            {
                // Kept so OpenAddTempControlDialog can close the host's search view; a host that
                // does not implement ITempControlTab fails here.
                _tempControl = (ITempControlTab)context;
            }
            catch (Java.Lang.ClassCastException)
            {
                throw new Java.Lang.ClassCastException(context + " must implement OnHeadlineSelectedListener");
            }
        }

        public void OpenAddTempControlDialog(TempControlRecommendationItemViewModel selectedItem)
        {
			_tempControl.CloseTempControlSearchView();

			var transaction = Activity.SupportFragmentManager.BeginTransaction();
            var prev = Activity.SupportFragmentManager.FindFragmentByTag(_addCustomTempControlTag);
            if (prev != null)
            {
                transaction.Remove(prev);
            }

            // A null item creates the dialog from the view model alone; otherwise the tapped row's
            // item is passed along too.
            if(selectedItem == null)
            {
				var addCustomTempControl = AddOrEditCustomTempControlFragment.CreateInstance(ViewModel);
				addCustomTempControl.Show(Activity.SupportFragmentManager, _addCustomTempControlTag);
			}
            else
            {
				var addCustomTempControl = AddOrEditCustomTempControlFragment.CreateInstance(ViewModel, selectedItem);
				addCustomTempControl.Show(Activity.SupportFragmentManager, _addCustomTempControlTag);
			}
        }

        /// <summary>
        /// Each call creates a new layout manager and adapter, then sets Filter.AllItems, which
        /// stores the list in the adapter and toggles the empty state through this fragment.
        /// Callers check that key 1 exists, because the AllItems assignment indexes it without a
        /// check.
        /// </summary>
        private void SetupList()
        {
            var items = new List<PropertyChangedBase>();
            if (ViewModel.TempControlItems != null && ViewModel.TempControlItems.ContainsKey(1))
            {
                items = ViewModel.TempControlItems[1].ToList();
            }

            _tempControlDetailsRecyclerView = _listView.FindViewById<RecyclerView>(Resource.Id.temp_control_recycler_view);
            _tempControlDetailsRecyclerView.Visibility = ViewStates.Visible;

            _tempControlDetailsRecyclerView.HasFixedSize = true;
            _tempControlDetailsRecyclerView.AddItemDecoration(new CustomDividerItemDecoration(Activity));

            _layoutManager = new LinearLayoutManager(Activity);
            _tempControlDetailsRecyclerView.SetLayoutManager(_layoutManager);
            _tempControlDetailsRecyclerViewAdapter = new TempControlListAdapter(items, isCustomItem: true, context: this.Activity, parentCustom: this);
            _tempControlDetailsRecyclerView.SetAdapter(_tempControlDetailsRecyclerViewAdapter);

            _emptyTextView = _listView.FindViewById<TextView>(Resource.Id.temp_control_recycler_view_empty_title);
            _emptyTextView.Text = ViewModel.EmptyListInfoText;

			// Non-item entries are dropped here as in the adapter constructor; this assignment is
			// what makes SetFilter work, because the filter searches only AllItems.
			_tempControlDetailsRecyclerViewAdapter.Filter.AllItems = ViewModel.TempControlItems[1]
                .Where(x => x is TempControlRecommendationItemViewModel)
                .Select(x => x as TempControlRecommendationItemViewModel)
                .ToList();
		}

        /// <summary>
        /// Before SetupList has run, the adapter is the empty placeholder whose filter has no
        /// AllItems, so a query changes nothing.
        /// </summary>
        public void SetFilter(string filterQuery)
        {
            _tempControlDetailsRecyclerViewAdapter.Filter.InvokeFilter(filterQuery);
        }

		/// <summary>
		/// Called by the adapter after SetRecommendation and after a row delete, so the empty text
		/// and the list swap according to the adapter's current ItemCount.
		/// </summary>
		public void ToggleNoResults()
		{
			if (_tempControlDetailsRecyclerViewAdapter.ItemCount == 0)
			{
                _emptyTextView.Visibility = ViewStates.Visible;
				_tempControlDetailsRecyclerView.Visibility = ViewStates.Gone;
			}
			else
			{
				_emptyTextView.Visibility = ViewStates.Gone;
                _tempControlDetailsRecyclerView.Visibility = ViewStates.Visible;
			}
		}

        /// <summary>
        /// Called by the adapter after it has already removed the row; the delete itself waits for
        /// the snackbar's callback. Undo brings the row back by reloading the view model, not by
        /// reinserting it.
        /// </summary>
        public Snackbar BuildSnackBar(TempControlRecommendationItemViewModel selectedItem)
        {
            _snackBarCallback = new DismissableSnackbarCallback(this.ViewModel, selectedItem, this.Activity);
            _snackbar = Snackbar.Make(View.FindViewById<LinearLayout>(Resource.Id.temp_control_details_linear_layout),
                                           ViewModel.TempControlDeleteDish,
                                           Snackbar.LengthLong)
                                           .SetAction(ViewModel.TempControlDeleteDishUndo,
                                                delegate
                                                {
                                                    // this code sets delete to false and reloads the items for recommended and custom to show back again 
                                                    ViewModel.IsDataLoaded = true;
                                                    // Cleared before DismissSnackbar so that the
                                                    // callback, which runs on dismissal, skips the
                                                    // delete.
                                                    _snackBarCallback.ShouldDeleteFile = false;
                                                    DismissSnackbar();
                                                });
            // the callback to perform the delete after snackbar is dismissed post timeout
            _snackbar.AddCallback(_snackBarCallback);
            return _snackbar;
        }

        /// <summary>
        /// Acts only while this fragment's snackbar is shown or queued; the reload then brings the
        /// restored item back into the list.
        /// </summary>
        private void DismissSnackbar()
        {
            if (_snackbar != null && _snackbar.IsShownOrQueued)
            {
                _snackbar.Dismiss();
                _snackbar = null;
                this.ViewModel?.TriggerReload(true);
            }
        }

        public override void OnStart()
        {
            base.OnStart();
            // Every start requests a reload; the list is filled only when the view model later
            // reports IsDataLoaded.
            ViewModel?.TriggerReload(true);
        }


        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == NameOf<TempControlCustomViewModel>(x => x.IsDataLoaded))
            {
                // SetupList runs only for loaded data that has an entry under key 1; otherwise the
                // current list stays.
                if (ViewModel.IsDataLoaded && ViewModel.TempControlItems != null && ViewModel.TempControlItems.ContainsKey(1))
                {
					this.SetupList();
				}

                _update_all();
            }
            else if (e.PropertyName == NameOf<TempControlCustomViewModel>(x => x.IsListEmpty))
            {
                // The empty text is forced only when nothing has loaded and the view model reports
                // an empty list, and ToggleNoResults still decides by the adapter's count.
                if(ViewModel.IsDataLoaded == false && ViewModel.IsListEmpty == true)
                {
                    ToggleNoResults();
                }

                _update_all();
            }
        }

        private void _update_list()
        {
        }

        protected override void _update_all()
        {
        }
    }
}
