/*
 * An activity that shows the temp-control help screen inside the base activity template. OnCreate
 * builds a TempControlHelpFragment titled from a new TempControlViewViewModel and places it in the
 * view container. The toolbar Home item goes back.
 */
using System.ComponentModel;
using Android.Support.V7.App;
using Android.OS;
using Android.Views;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.ExtrasSelection;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    /// <summary>
    /// Temp control help popup.
    /// </summary>
    [Android.App.ActivityAttribute(Label = "TempControlHelpPopup")]
    public class TempControlHelpPopup : BaseViewModelActivity<TempControlViewViewModel>
    {
        #region --- Constructors ---
        /// <summary>
        /// The parameterless constructor passes a null view model to the base activity.
        /// </summary>
        public TempControlHelpPopup() : base(null)
        {
        }

        protected TempControlHelpPopup(TempControlViewViewModel viewModel) : base(viewModel)
        {
        }

        #endregion

        #region --- Lifecycle ---

        /// <inheritdoc/>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The template must be set before the transaction, because it provides view_container.
            SetContentView(Resource.Layout.base_activity_template);
            var viewModel = new TempControlViewViewModel();
            // Only the help title text is read from this throwaway view model, and it is handed to
            // the fragment.
            var fragment = TempControlHelpFragment.CreateInstance(viewModel.TempControlHelpTitleText);
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.view_container, fragment).Commit();

        }

        /// <inheritdoc/>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;

            if (id == Android.Resource.Id.Home)
            {
                // Home, the toolbar up arrow, acts like the back button and closes this popup.
                OnBackPressed();
            }

            // Every menu item is reported as handled, so the base class never receives any
            // selection.
            return true;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }
        #endregion
    }
}
