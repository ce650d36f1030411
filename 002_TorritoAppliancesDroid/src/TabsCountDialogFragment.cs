/*
 * Lets the user change a tab count in steps of one or ten, starting from the view model's
 * TabCount, and saves it through SelectTabCount. The working count lives only in the _currentCount
 * text and is parsed back on every step, so that text must always hold an integer. After each
 * change, a minus button is enabled only while its step keeps the count non-negative. Save is
 * enabled only while the count differs from TabCount. Button handlers are attached in OnResume and
 * removed in OnPause.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Appliances_Droid;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels;
using System;

namespace Torrito.Appliances.Droid
{
    public class TabsCountDialogFragment : DialogFragment
    {
        private TextView _headerText, _subHeaderText, _currentCount;
        private Button _differenceSub10, _differenceSub1, _differenceAdd1, _differenceAdd10;
        private int currentDifference;
        private ITabCountSelectable _viewModel;
        private Button _saveButton;

        /// <summary>
        /// The view model comes in through the constructor; a dialog that Android recreates from
        /// saved state has none and closes itself.
        /// </summary>
        public TabsCountDialogFragment(ITabCountSelectable viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Used by Android when it recreates the fragment; without a view model the dialog closes itself.
        /// </summary>
        public TabsCountDialogFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            //setup layout elements
            if (_viewModel == null)
            {
                // Returning null leaves no view and no buttons, which is why OnResume and OnPause
                // check the view model before touching the buttons.
                DismissAllowingStateLoss();
                return null;
            }

            // Inflated with no parent, so the layout parameters of the layout's root are not
            // applied.
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.tabs_set_count, (ViewGroup)null);
            _headerText = view.FindViewById<TextView>(Resource.Id.tabs_set_header);
            _subHeaderText = view.FindViewById<TextView>(Resource.Id.tabs_set_sub_header);
            _differenceSub10 = view.FindViewById<Button>(Resource.Id.tabs_set_diffSub10);
            _differenceSub1 = view.FindViewById<Button>(Resource.Id.tabs_set_diffSub1);
            _differenceAdd1 = view.FindViewById<Button>(Resource.Id.tabs_set_diffAdd1);
            _differenceAdd10 = view.FindViewById<Button>(Resource.Id.tabs_set_diffAdd10);
            _saveButton = view.FindViewById<Button>(Resource.Id.save_button);

            _currentCount = view.FindViewById<TextView>(Resource.Id.tabs_set_currentCount);

            InitDefaultValues();

            return view;
        }

        //setup values
        private void InitDefaultValues()
        {
            _currentCount.Text = _viewModel.TabCount.ToString();

            _headerText.Text = StringLocalizationExtensions.Localize("APP__SHOP_MVP_SET_TAB_COUNT_CONTENT_HEADING__INFO");
            _subHeaderText.Text = StringLocalizationExtensions.Localize("APP__SHOP_MVP_SET_TAB_COUNT_CONTENT_DESCRIPTION__INFO");
            _saveButton.Text = StringLocalizationExtensions.Localize("APP__SHOP_MVP_SET_TAB_COUNT_BUTTON_LABEL__INFO");

            _differenceSub10.Text = "-10";
            _differenceSub1.Text = "-1";
            _differenceAdd1.Text = "+1";
            _differenceAdd10.Text = "+10";
            updateButtonAvailability();
        }

        //used by SubButtonPress and AddButtonPress
        private void updateDifferenceCountText(int delta)
        {
            // A step that would make the count negative leaves it unchanged: 7 with -10 stays 7,
            // while 12 with -10 gives 2. The button states are refreshed either way.
            var countInt = int.Parse(_currentCount.Text);

            if ((countInt + delta) >= 0)
            {
                _currentCount.Text = (countInt + delta).ToString();
            }
            updateButtonAvailability();
        }

        //disable -10 & -1 sub buttons, if the number would go below 0
        private void updateButtonAvailability()
        {
            int countInt = int.Parse(_currentCount.Text);

            // At 9, -1 is enabled but -10 is not; at 0, both are disabled.
            _differenceSub1.Enabled = (countInt >= 1);
            _differenceSub10.Enabled = (countInt >= 10);
            // With a TabCount of 5, pressing +1 and then -1 returns the count to 5 and disables
            // save again.
            _saveButton.Enabled = (_viewModel.TabCount != countInt);  //only enable "set new count" if it's different than the current tab count
        }

        #region Listener

        public override void OnResume()
        {
            base.OnResume();
            if (_viewModel == null)
                return;
            _differenceSub10.Click += _differenceSub10_Click;
            _differenceSub1.Click += _differenceSub1_Click;
            _differenceAdd1.Click += _differenceAdd1_Click;
            _differenceAdd10.Click += _differenceAdd10_Click;
            _saveButton.Click += _setTabsCountButton_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            if (_viewModel == null)
                return;
            _differenceSub10.Click -= _differenceSub10_Click;
            _differenceSub1.Click -= _differenceSub1_Click;
            _differenceAdd1.Click -= _differenceAdd1_Click;
            _differenceAdd10.Click -= _differenceAdd10_Click;
            _saveButton.Click -= _setTabsCountButton_Click;
        }

        /// <summary>
        /// Saves whatever number the count text shows when tapped. The dialog is dismissed only
        /// after SelectTabCount completes.
        /// </summary>
        private async void _setTabsCountButton_Click(object sender, EventArgs e)
        {
            int countInt = int.Parse(_currentCount.Text);
            await _viewModel.SelectTabCount(countInt);
            Dismiss();
        }

        private void _differenceSub10_Click(object sender, EventArgs e)
        {
            updateDifferenceCountText(-10);
        }

        private void _differenceSub1_Click(object sender, EventArgs e)
        {
            updateDifferenceCountText(-1);
        }

        private void _differenceAdd1_Click(object sender, EventArgs e)
        {
            updateDifferenceCountText(1);
        }

        private void _differenceAdd10_Click(object sender, EventArgs e)
        {
            updateDifferenceCountText(10);
        }

        #endregion Listener
    }
}
