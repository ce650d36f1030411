/*
 * Shows the recommended tab page: an info text, a RecyclerView filled from the view model's
 * TempControlItems entry with key 1, and an empty-state text. The tab host calls SetFilter with
 * search text, which goes to the list adapter's filter, and ToggleNoResults switches between the
 * list and the empty text based on the adapter's item count. OnStart asks the view model to
 * reload. When TempControlItems or IsDataLoaded changes, _update_all replaces the filter's full
 * item set with the recommendation items from key 1.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Core.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.ExtrasSelection;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    /// <summary>
    /// Lets a tab host push search text into a page and refresh its empty state.
    /// </summary>
    public interface ITempControlRecommendations
    {
        void SetFilter(string filterQuery);

        void ToggleNoResults();
    }
}

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
    public class TempControlRecommendationsFragment : BaseFragment<TempControlRecommendationsViewModel>,
        ITempControlRecommendations
    {
        #region Properties

        private Android.Support.V7.Widget.RecyclerView _tempControlDetailsRecyclerView;
        private TempControlListAdapter _tempControlDetailsRecyclerViewAdapter;
        private RecyclerView.LayoutManager _layoutManager;
        private TextView _emptyTextView;

        #endregion

        #region Constructor

        //empty constructor must always be public!
        public TempControlRecommendationsFragment() : base(new ViewModelLocatorService())
        {
        }

        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.temp_control_details_view, container, false);

            TextView tempControlDetailsTextView = view.FindViewById<TextView>(Resource.Id.temp_control_details_textview);
            tempControlDetailsTextView.Text = ViewModel.TempControlInfoText;

            var temperatureControlItems = new List<PropertyChangedBase>();
            // Key 1 holds the recommended entries; if the dictionary or the key is missing, the
            // adapter starts with an empty list.
            if(ViewModel.TempControlItems != null && ViewModel.TempControlItems.ContainsKey(1))
            {
                temperatureControlItems = ViewModel.TempControlItems[1].ToList();
            }
           

            FrameLayout tempControlDetailsFrameLayout = view.FindViewById<FrameLayout>(Resource.Id.temp_control_details_frame);
            // The recycler layout is inflated without attaching it and then added into the frame
            // by hand.
            View tempControlRecommendationDetailsView = inflater.Inflate(Resource.Layout.temp_control_details_recycler_view, container, false);
            tempControlDetailsFrameLayout.AddView(tempControlRecommendationDetailsView);

            _tempControlDetailsRecyclerView = tempControlRecommendationDetailsView.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.temp_control_recycler_view);
            // HasFixedSize tells RecyclerView that adapter content changes do not change its own
            // size, which saves layout passes.
            _tempControlDetailsRecyclerView.HasFixedSize = true;

            _tempControlDetailsRecyclerView.AddItemDecoration(new CustomDividerItemDecoration(Activity));

            _layoutManager = new LinearLayoutManager(Activity);
            _tempControlDetailsRecyclerView.SetLayoutManager(_layoutManager);

            // The adapter receives every entry under key 1 of any type, along with the false flag,
            // the activity and this fragment.
            _tempControlDetailsRecyclerViewAdapter = new TempControlListAdapter(temperatureControlItems, false, Activity, this);

            _tempControlDetailsRecyclerView.SetAdapter(_tempControlDetailsRecyclerViewAdapter);

            _emptyTextView = tempControlRecommendationDetailsView.FindViewById<TextView>(Resource.Id.temp_control_recycler_view_empty_title);
            _emptyTextView.Text = ViewModel.EmptyListInfoText;

            return view;
        }
        #endregion

        #region Public Methods
        public void SetFilter(string filterQuery)
        {
            // Android Filter runs the filtering on a worker thread and publishes the results later
            // on the UI thread, so the item count is not yet updated when this returns.
            _tempControlDetailsRecyclerViewAdapter.Filter.InvokeFilter(filterQuery);
        }
        public void ToggleNoResults()
        {
            // Zero items shows the empty text and removes the list from layout; otherwise it does
            // the reverse.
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

        public override void OnStart()
        {
            base.OnStart();

            // Reloads on every start; the resulting property changes reach _update_all through
            // ViewModel_PropertyChanged.
            ViewModel?.TriggerReload(true);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Both properties lead to the same full refresh; other property names are ignored.
                case nameof(ViewModel.TempControlItems):
                case nameof(ViewModel.IsDataLoaded):
                    _update_all();
                    break;
            }
        }

        protected override void _update_all()
        {
            if (ViewModel.TempControlItems != null && ViewModel.TempControlItems.ContainsKey(1))
            {
                // Keeps only TempControlRecommendationItemViewModel entries. For example, key 1
                // holding two headers and three recommendations yields an AllItems of three. If
                // the key is missing, AllItems is left unchanged.
                _tempControlDetailsRecyclerViewAdapter.Filter.AllItems = ViewModel.TempControlItems[1]
                    .Where(x => x is TempControlRecommendationItemViewModel).Select(x => x as TempControlRecommendationItemViewModel)
                    .ToList();
            }
        }
        #endregion
    }
}
