/*
 * An activity that hosts the temp-control tab fragment inside the base activity template and acts
 * as its ITempControlTab host. OnCreate inflates the template, builds the fragment with a new
 * TempControlViewViewModel and places it in the template's view container. Help requests open
 * TempControlHelpPopup, and requests to close the search view are passed on to the hosted
 * fragment.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Appliances.ViewModels.TempControl.Items;
using Torrito.Application.Base.I18n;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Objects.Helpers;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.ExtrasSelection
{
    /// <summary>
    /// Activity that shows the Search results corresponds to the searches of the TempControl.
    /// </summary>
    [Android.App.ActivityAttribute(Label = "TempControlPopup")]
    public class TempControlPopup : BaseViewModelActivity<TempControlViewViewModel>, ITempControlTab
    {
        #region --- Constants ---

        public const string ViewModelKey = "TempControlVMKey";

        public const string ViewModelId = "TempControlVMId";

        #endregion

        #region --- Members ---

        /// <summary>
        /// Hosted tab fragment; it is null until OnCreate runs, so CloseTempControlSearchView
        /// depends on OnCreate having run first.
        /// </summary>
        private TempControlTabFragment _tabFragment;

        #endregion

        #region --- Constructors ---

        /// <inheritdoc/>
        public TempControlPopup() : base(null)
        {
        }

        /// <inheritdoc/>
        protected TempControlPopup(TempControlViewViewModel viewModel) : base(viewModel)
        {
        }

        #endregion

        #region --- Lifecycle ---

        /// <inheritdoc/>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout has to be set before the transaction below, because it supplies the
            // view_container the fragment is placed into.
            SetContentView(Resource.Layout.base_activity_template);
            // The fragment gets its own freshly built view model rather than this activity's
            // ViewModel property.
            _tabFragment = TempControlTabFragment.CreateInstance(new TempControlViewViewModel());
            // Replace removes any fragment already in the container, and Commit schedules the
            // transaction instead of running it at once.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.view_container, _tabFragment).Commit();
        }

        /// <inheritdoc/>
        public void ShowTempControlHelp()
        {
            // The intent is built and started from whatever activity CurrentActivityHelper reports
            // as current, not from this instance.
            Intent intent = new Intent(CurrentActivityHelper.CurrentActivity, typeof(TempControlHelpPopup));
            CurrentActivityHelper.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// This activity takes no action on view model property changes.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }

        public void CloseTempControlSearchView()
        {
            // Throws if OnCreate has not assigned _tabFragment yet.
            _tabFragment.CloseSearchView();
        }

        #endregion
    }
}
