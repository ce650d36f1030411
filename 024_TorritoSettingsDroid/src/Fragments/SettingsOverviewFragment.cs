/*
 * Shows the settings overview in a vertical RecyclerView whose SettingsOverviewAdapter starts with
 * an empty item list when the view is created. Each resume tracks the screen and asks the view
 * model to load its data. A change reported for MenuItems, or for every property, rebuilds the
 * adapter's rows from ViewModel.MenuItems. The adapter exists only after OnCreateView, so changes
 * that arrive earlier do nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Settings.Droid.Adapters;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Fragments
{
    /// <summary>
    /// The settings overview: its sections (appliances, account, app) with a heading each, loaded
    /// on every resume.
    /// </summary>
    public class SettingsOverviewFragment : SettingsBaseFragment<SettingsOverviewViewModel>
    {
        private SettingsOverviewAdapter _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settings_overview_fragment, container, false);
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.settings_overview_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            // Starting with an empty list means the adapter holds a non-null Items before the
            // first load; the third constructor argument is passed as null.
            _adapter = new SettingsOverviewAdapter(Activity, recyclerView, null) { Items = new List<INotifyPropertyChanged>() };
            recyclerView.SetAdapter(_adapter);
            return view;
        }

        /// <summary>
        /// As async void, OnResume returns to Android at the first await; the rows arrive later
        /// through the property-change path, not from this method.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            ViewModel.TrackScreen();
            await ViewModel.LoadDataAsync();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means any property may have changed, so it is handled
            // like a MenuItems change.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ViewModel.MenuItems))
            {
                _update_all();
            }
        }

        protected override void _update_all()
        {
            if (_adapter == null)
            {
                return;
            }

            // CreateMenuItems turns the view model's menu items into rows; a null result falls
            // back to an empty list, so Items is never null when the data set is redrawn.
            _adapter.Items = _adapter.CreateMenuItems(ViewModel.MenuItems) ?? new List<INotifyPropertyChanged>();
            _adapter.NotifyDataSetChanged();
        }
    }
}
