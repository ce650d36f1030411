/*
 * Lets the user toggle the days on which an autostart repeats and reports the chosen days when the
 * screen pauses. CreateInstance stores the incoming day list in a static field, and OnCreate
 * assigns it to the view model. OnCreateView builds one checkable row per entry in
 * ViewModel.DaysOfWeek, using each entry's current selection. A tap flips flags in both the view
 * model and the row list, and row 0 is handled separately from the others. Unlike the notification
 * picker, a tap does not close the screen; OnPause raises AutostartRepetitionSelected with
 * ViewModel.SelectedDaysOfWeek.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Torrito.Appliances.Base;
using Android.Widget;
using Android.Views;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Fragments;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.RepetitionSelection
{
    public class G7000RepetitionFragment : BaseFragment<G7000RepetitionViewModel>
    {
        private ListView _repetitionListView;
        private RepetitionAdapter _adapter;
        /// <summary>
        /// Row models matched to ViewModel.DaysOfWeek by index; the click handler relies on both
        /// lists having the same order.
        /// </summary>
        private List<CheckableItem<string>> _repetitionItems;
        /// <summary>
        /// Static and shared by all instances, so OnCreate assigns whatever list the latest
        /// CreateInstance call passed in.
        /// </summary>
        private static List<DayOfWeek> _selectedDays;

        public Toolbar Toolbar { get; private set; }

        public event EventHandler<List<DayOfWeek>> AutostartRepetitionSelected;

        public static G7000RepetitionFragment CreateInstance(List<DayOfWeek> selectedDays)
        {
            var instance = new G7000RepetitionFragment { RetainInstance = true };
            _selectedDays = selectedDays;
            return instance;
        }

        public G7000RepetitionFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }

	    public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			HasOptionsMenu = true;

            // Set in OnCreate, before OnCreateView builds the rows from the view model.
            ViewModel.SelectedDaysOfWeek = _selectedDays;
        }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_new_rinse_plan_repetition, container, false);

			Toolbar = view.FindViewById<Toolbar>(Resource.Id.new_rinse_plan_toolbar);
			Toolbar.Title = ViewModel.PageTitle;
			((AppCompatActivity)Activity).SetSupportActionBar(Toolbar);
			((AppCompatActivity)Activity).SupportActionBar.SetHomeButtonEnabled(true);
			((AppCompatActivity)Activity).SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            var textView = view.FindViewById<TextView>(Resource.Id.g7000_repetition_text_view);
            textView.Text = ViewModel.SectionHeaderTitle;

            _repetitionListView = view.FindViewById<ListView>(Resource.Id.repetition_list);
		    PopulateRepetitionList();

            return view;
		}

		public override void OnPause()
		{
		    // Reported on pause, so the listener gets the days however the screen is left.
		    AutostartRepetitionSelected?.Invoke(this, ViewModel.SelectedDaysOfWeek);
		    base.OnPause();
		}

		protected override void SubscribeCallbacks()
		{
			_repetitionListView.ItemClick += RepetitionListView_ItemSelected;
		}

		protected override void UnSubscribeCallbacks()
		{
			_repetitionListView.ItemClick -= RepetitionListView_ItemSelected;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Android.Resource.Id.Home:
					GoBackToPreviousFragment();
					return true;
				default:
					return base.OnOptionsItemSelected(item);
			}
		}

        private void PopulateRepetitionList()
        {
            _repetitionItems = new List<CheckableItem<string>>();

            var daysOfWeek = ViewModel.DaysOfWeek;

            foreach (var day in daysOfWeek)
            {
                // Each row starts with the day's current IsSelected and keeps the DayOfWeek name
                // as its Value.
                var dayRepetition = new CheckableItem<string>(day.DayOfWeekNameLocalized, String.Empty, day.IsSelected, true, day.DayOfWeek.ToString());
                _repetitionItems.Add(dayRepetition);
            }

            _adapter = new RepetitionAdapter(Activity, _repetitionItems);
            _repetitionListView.Adapter = _adapter;
        }

        private void RepetitionListView_ItemSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The item id equals the position, because RepetitionAdapter.GetItemId returns the
            // position.
            var position = (int)e.Id;

            // The view model entry is flipped first for every row, so the view model calls below
            // see the new state.
            ViewModel.DaysOfWeek[position].IsSelected = !ViewModel.DaysOfWeek[position].IsSelected;

            if (position == 0)
            {
                // For row 0, SelectAllWeekDays decides every day's flag, and SelectAllItems then
                // copies all of those flags into the rows.
                ViewModel.SelectAllWeekDays();
                SelectAllItems();
            }
            else
            {
	            ViewModel.SetAllWeekDaysSelectionControl();
				// For any other row, the row is flipped to match the view model entry flipped
				// above. For example, tapping an unchecked row 3 sets both to true. Row 0 is then
				// re-read from the view model after SetAllWeekDaysSelectionControl has run.
				_repetitionItems[position].IsSelected = !_repetitionItems[position].IsSelected;
                _repetitionItems[0].IsSelected = ViewModel.DaysOfWeek[0].IsSelected;
            }

            _adapter.UpdateItems(_repetitionItems);
        }

        /// <summary>
        /// Copies each view model flag into the row at the same index, so DaysOfWeek needs at least
        /// as many entries as the row list.
        /// </summary>
        private void SelectAllItems()
        {
            for (var position = 0; position < _repetitionItems.Count; position++)
            {
                _repetitionItems[position].IsSelected = ViewModel.DaysOfWeek[position].IsSelected;
            }
        }

		private void GoBackToPreviousFragment()
		{
			((AppCompatActivity) Activity).SupportFragmentManager.PopBackStack();
		}

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            
        }

        protected override void _update_all()
        {
            
        }
    }
}
