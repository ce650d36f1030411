/*
 * Shows the warming drawer details using the view built by the base fragment, and ties polling to
 * the fragment's visible lifetime. OnCreate falls back to the fabrication number in the arguments
 * when the base has not set one. OnResume starts polling and screen tracking, and OnPause stops
 * polling, so polling runs between resume and pause. The update and property change overrides are
 * empty, so this class updates no widgets itself.
 */
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.T25WarmingDrawer;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Dialogs;
using Torrito.Application.Droid.Base.Fragments;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T25WarmingDrawer
{

	/// <summary>
	/// WarmingDrawerFragment
	/// </summary>
	public class WarmingDrawerFragment
        : BaseGen7000DeviceDetailsFragment<WarmingDrawerViewModel>, IDeviceDetailsView
    {

        #region Constructors

        /// <summary>
        /// Init WarmingDrawerFragment Instance
        /// </summary>
        public WarmingDrawerFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService) { }

        private WarmingDrawerFragment(WarmingDrawerViewModel viewModel) : base(viewModel) { }

        #endregion

        /// <summary>
        /// OnCreate
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A blank or whitespace fabrication number is replaced by the one stored in the
            // arguments under FabricationNumberParameter.
            if (string.IsNullOrWhiteSpace(FabricationNumber))
            {
                FabricationNumber = Arguments.GetString(FabricationNumberParameter);
            }
        }

        /// <summary>
        /// OnCreateView
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // No extra views; the base class's view is returned unchanged.
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        /// <summary>
        /// ViewModel_PropertyChanged
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// _update_all
        /// </summary>
        protected override void _update_all() { }

        /// <summary>
        /// _update_Device
        /// </summary>
        protected override void _update_Device() { }

        /// <summary>
        /// _update_Visibility
        /// </summary>
        protected override void _update_Visibility() { }

        /// <summary>
        /// OnResume
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Null-conditional calls skip polling and tracking when no view model is present.
            ViewModel?.ActivatePolling();
            ViewModel?.TrackScreen();
        }

        /// <summary>
        /// OnPause
        /// </summary>
        public override void OnPause()
        {
            // Polling is stopped before base.OnPause, so it ends as soon as the fragment leaves
            // the foreground.
            ViewModel?.DeactivatePolling();
            base.OnPause();
        }
    }
}
