using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Fragments;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher
{

    /// <summary>
    /// Remote Start Help Fragment
    /// </summary>
    public class RemoteStartHelpFragment : BaseFragment<RemoteStartHelpViewModel>
    {
        /// <summary>
        /// These fields hold the four text views, which are filled once when the view is created.
        /// </summary>
        private TextView _helpTitle;
        private TextView _helpText;
        private TextView _howToTitle;
        private TextView _howToText;

        /// <summary>
        /// Inits a new Instance of RemoteStartHelpFragment
        /// </summary>
        public RemoteStartHelpFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }

        /// <summary>
        /// Init a new Instance with a ViewModel
        /// </summary>
        public RemoteStartHelpFragment(RemoteStartHelpViewModel viewModel) : base(viewModel) { }

        /// <summary>
        /// Init a new Instance with a handle
        /// </summary>
        public RemoteStartHelpFragment(System.IntPtr ptr, JniHandleOwnership handle) : base(ptr, handle) { }

        /// <summary>
        /// OnCreateView
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_remote_start_fragment, container, false);

            _helpTitle = view.FindViewById<TextView>(Resource.Id.dishwasher_remote_start_title);
            _helpText = view.FindViewById<TextView>(Resource.Id.dishwasher_remote_start_text);
            _howToTitle = view.FindViewById<TextView>(Resource.Id.dishwasher_remote_start_howto_title);
            _howToText = view.FindViewById<TextView>(Resource.Id.dishwasher_remote_start_howto_text);

            // The texts are static help content, set once; the property change and update methods
            // below therefore do nothing.
            _helpTitle.Text = ViewModel.WhatIsMobileControlTitle;
            _helpText.Text = ViewModel.WhatIsMobileControlText;
            _howToTitle.Text = ViewModel.HowToTitle;
            _howToText.Text = ViewModel.HowToText;

            return view;
        }

        /// <summary>
        /// Update all when ViewModel property changed called
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Update all
        /// </summary>

        protected override void _update_all()
        {
        }
    }
}
