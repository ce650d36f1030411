using System;
using System.ComponentModel;
using System.Reflection;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Util;
using Android.Views;
using Java.Lang;
using Torrito.Appliances.Droid.Extensions;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Binding.DNSSD.Droid;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Helpers;
using Torrito.Core.Model;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Exceptions;
using Torrito.Core.Model.Extensions;
using Torrito.Order.Model;
using Exception = System.Exception;
using ImageView = Android.Widget.ImageView;
using ProgressBar = Android.Widget.ProgressBar;
using TextView = Android.Widget.TextView;
using Task = System.Threading.Tasks.Task;

namespace Torrito.Appliances.Droid.Fragments
{
    public class DeviceDetailsFragment : BaseFragment<GenericDeviceDetailsViewModel>
    {

        #region Businesslogic

        public class BundleKeys
        {
            public const string FabricationNumber = "FabricationNumber";
        }
        #endregion

        #region Fields/Properties
        private string _fabricationNumber;
        private IDeviceDetailsView _detailsFragment;
        private TextView _deviceTitle;
        private TextView _deviceState;
        private ImageView _deviceIcon;
        private ProgressBar _programProgress;
        private ViewGroup _detailsPanel;
        private ViewGroup _generalInfoPanel;
        private TextView _infoTitle;
        private TextView _infoText;
        private ImageView _backgroundImageView;
        private AppCompatImageView _infoIconImageView;

        public bool IsExternalProgressSourceSetted { get; set; }

        #endregion

        #region Constructor
        public DeviceDetailsFragment() : base(new ViewModelLocatorService())
        {
        }
        #endregion

        #region Create Instance handling

        public static DeviceDetailsFragment CreateInstance(string fabricationNumber, TargetState targetState)
        {
            var bundle = new Bundle();
            bundle.PutString(BundleKeys.FabricationNumber, fabricationNumber);
            bundle.PutInt("TargetState", (int)targetState);

            var instance = new DeviceDetailsFragment()
            {
                Arguments = bundle,
                RetainInstance = true
            };
            return instance;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            (Activity as AppCompatActivity)?.SupportActionBar?.SetDisplayHomeAsUpEnabled(setShowHomeAsUpEnabled: true);
#if DEBUG
            (Activity as AppCompatActivity)?.SupportActionBar?.SetDisplayShowHomeEnabled(setShowHomeEnabled: true);
#endif

            if (string.IsNullOrWhiteSpace(_fabricationNumber))
            {
                _fabricationNumber = Arguments.GetString(BundleKeys.FabricationNumber);

                if (string.IsNullOrWhiteSpace(_fabricationNumber))
                {
                    throw new InvalidOperationException($"{BundleKeys.FabricationNumber} must be set in the bundle arguments.");
                }
            }
        }

        #endregion

        #region Fragment UI Creation

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View result = inflater.Inflate(Resource.Layout.devicedetails_fragment, container, attachToRoot: false);
            _deviceTitle = result.FindViewById<TextView>(Resource.Id.devicedetails_title);
            _deviceState = result.FindViewById<TextView>(Resource.Id.devicedetails_subtitle);
            _deviceIcon = result.FindViewById<ImageView>(Resource.Id.devicedetails_icon);
            _programProgress = result.FindViewById<ProgressBar>(Resource.Id.devicedetails_progressBar);
            _detailsPanel = result.FindViewById<ViewGroup>(Resource.Id.deviceDetails_detailsPanel);
            _generalInfoPanel = result.FindViewById<ViewGroup>(Resource.Id.devicedetails_generalInfoPanel);
            _infoTitle = result.FindViewById<TextView>(Resource.Id.devicedetails_infoTitle);
            _infoText = result.FindViewById<TextView>(Resource.Id.devicedetails_infoText);
            _backgroundImageView = result.FindViewById<ImageView>(Resource.Id.devicedetails_backgroundImageView);
            _infoIconImageView = result.FindViewById<AppCompatImageView>(Resource.Id.infoIcon_imageView);

            var topbarView = result.FindViewById<View>(Resource.Id.devicedetails_topbar);
            ViewCompat.SetTransitionName(topbarView, "devicelist-transition-" + this._fabricationNumber);
            return result;
        }
        #endregion

        #region Fragment Life Circle

        public override void OnResume()
        {
            base.OnResume();
            ViewModel?.LoadDevice(_fabricationNumber);
            ViewModel?.ActivatePolling();
            ViewModel?.TrackScreen();
            
        }

        public override void OnStop()
        {
            base.OnStop();
            ViewModel?.DeactivatePolling();
        }
        #endregion

        #region ChildFragmentManager Handling
        private void InvalidateDetailsFragment(Device device)
        {
            if (_detailsFragment == null || _detailsFragment.FabricationNumber != device.FabricationNumber)
            {
                var detailsFragment = DeviceFragmentFactory.CreateDeviceFragment(device);
                if (detailsFragment == null)
                {
                    // No screen for this type: the general information stays.
                    _generalInfoPanel.Visibility = ViewStates.Visible;
                    return;
                }

                _detailsPanel.Visibility = ViewStates.Visible;
                detailsFragment.Arguments.PutInt("TargetState", Arguments.GetInt("TargetState"));
                _detailsFragment = (IDeviceDetailsView)detailsFragment;
                var typeName = detailsFragment.GetType( ).Name;
                ChildFragmentManager.BeginTransaction().Replace(_detailsPanel.Id, detailsFragment, typeName).CommitNow();
            }
            else
            {
                _detailsPanel.Visibility = ViewStates.Visible;
            }
        }

        public override void OnDetach()
        {
            base.OnDetach();
            try
            {
                // Workaround for Xamarin Save/Restore Fragment state bug
                // https://forums.xamarin.com/discussion/28806/onsaveinstancestate-crashes-with-nested-fragments
                var childFragmentManager = typeof(Android.Support.V4.App.Fragment).GetField("mChildFragmentManager");
                if (childFragmentManager != null)
                {
                    childFragmentManager.SetValue(this, null);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region ViewModel handling

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(DeviceDetailsViewModel.Device):
                    _update_device();
                    break;
                default:
                    // ignore
                    break;
            }
        }

        protected override void _update_all()
        {
            _update_device();
        }

        protected void _update_device()
        {
            var device = ViewModel.Device;
            if (device != null)
            {
                _deviceTitle.Text = device.DeviceIdentification.DeviceType_DisplayString();
                _deviceIcon.SetImageResource(_deviceIcon.Context.Resources.GetIdentifier(device.DeviceIdentification.DeviceType_Image(), "drawable", _deviceIcon.Context.PackageName));

                string remoteControl = device.IsMobileControlOn() == true ? GlobalAppContext.Instance.LocalizationService.Localize("APP__STATUS_LINE_MOBILECONTROL") : ViewModel.SubTitleText;
                _deviceState.Text = remoteControl; 
                 
                if (ViewModel?.Device?.DeviceState?.Status == StatusEnum.RUNNING && 
                    ViewModel?.Device?.DeviceState?.ElapsedTime.TotalSeconds >= 0 && 
                    ViewModel?.Device?.DeviceState?.RemainingTime.TotalSeconds > 0 &&
                    !ViewModel.Device.DeviceIdentification.DeviceType.IsDeviceTypeWithoutProgress())
                {
                    SetProgressBarSource(device.GetProgress(), 100);
                }
                else if (IsExternalProgressSourceSetted == false)
                {
                    _programProgress.Visibility = ViewStates.Gone;
                }

                if (ViewModel.Device.IsDeviceType(DeviceTypeEnum.WashingMachine))
                {
                    bool isTorritoAtHomeProtocol = ViewModel.Device.IsProtocolVersion(ProtocolVersionEnum.TorritoAtHome_indirect) || ViewModel.Device.IsProtocolVersion(ProtocolVersionEnum.TorritoAtHome_direct);
                    if (isTorritoAtHomeProtocol)
                    {
                        _generalInfoPanel.Visibility = ViewStates.Gone;
                        InvalidateDetailsFragment(device);
                        return;
                    }
                }
                    
                if (ViewModel.OnlyShowGeneralInfo)
                {
                    var isShuttingDown = ViewModel.Device.DeviceState.Status == StatusEnum.ShuttingDown && 
                                         !ViewModel.Device.HasMobileControl();
                    _generalInfoPanel.Visibility = ViewStates.Visible;
                    _infoTitle.Text = ViewModel.GeneralInfoHeadline;
                    _infoTitle.Visibility = isShuttingDown ? ViewStates.Gone : ViewStates.Visible;
                    _infoText.Text = ViewModel.GeneralInfoText;
                    _infoText.Visibility = isShuttingDown ? ViewStates.Gone : ViewStates.Visible;
                    _infoIconImageView.Visibility = isShuttingDown ? ViewStates.Gone : ViewStates.Visible;

                    var backgroundImageResource = device.DeviceIdentification.DeviceType.GetOffScreenBackgroundImage();
                    if (backgroundImageResource != -1)
                    {
                        _backgroundImageView.SetImageDrawable(ContextCompat.GetDrawable(Activity, backgroundImageResource));
                    }
                     
                }
                else
                {
                    _generalInfoPanel.Visibility = ViewStates.Gone;
                    InvalidateDetailsFragment(device);
                }
            }
            else
            {
                _deviceTitle.Text = string.Empty;
                _deviceState.Text = string.Empty;
                _deviceIcon.SetImageDrawable(null);
                _programProgress.Visibility = ViewStates.Gone;
                _detailsPanel.Visibility = ViewStates.Gone;
                _generalInfoPanel.Visibility = ViewStates.Gone;
                _infoTitle.Text = string.Empty;
                _infoText.Text = string.Empty;
            }
        }

        public void SetProgressBarSource(double progress, int factor)
        {
            _programProgress.Progress = (int)(progress * factor);
            _programProgress.Visibility = ViewStates.Visible;
        }

        public void SetProgramInfoText(string infoText)
        {
            _deviceState.Text = infoText;
        }
        #endregion
    }
}
