/*
 * Builds a device detail screen's view model from the fragment arguments, keeps it polling while
 * the screen exists, and switches sections and a loading indicator according to the fields the
 * view model reports as visible. OnCreate reads the fabrication number, device type, protocol and
 * target state from Arguments, creates the view model through the factory when none was injected,
 * and loads the device if it has none. OnResume subscribes to the device scheduler's property
 * changes, tracks the screen and starts polling; OnPause drops the scheduler subscription and
 * OnDestroy stops polling. Scheduler task events switch between the scroll container and the
 * loading indicator, while view model changes go to the abstract _update_Device and
 * _update_Visibility.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Android.Content;
using Torrito.Application.Droid.Base.Adapters;
using System.ComponentModel;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// The BaseDeviceDetailsViewModel constraint gives the lifecycle methods direct access to
    /// LoadDevice, polling and DeviceScheduler.
    /// </summary>
    public abstract class BaseGen7000DeviceDetailsFragment<TViewModel> : BaseFragment<TViewModel>, IDeviceDetailsView where TViewModel : BaseDeviceDetailsViewModel
    {
        /// <summary>Argument keys of the appliance a detail screen shows, and the extra keys of the selection pop-ups.</summary>
        protected const string FabricationNumberParameter = "FabricationNumberParameter";
        protected const string DeviceTypeParameter = "DeviceTypeParameter";
        protected const string DeviceProtocolTypeParameter = "DeviceProtocolTypeParameter";
        protected const string ProgrammSelectionVMKey = "ProgrammSelectionVMKey";
        protected const string ProgrammSelectionVMId = "ProgrammSelectionVMId";

        /// <summary>
        /// Parsed from Arguments in OnCreate; when it is already set beforehand, argument parsing
        /// and view model creation are skipped there.
        /// </summary>
        public string FabricationNumber { get; protected set; }
        /// <summary>
        /// LoadingIndicator and ScrollViewContainer may stay null; the loading view helpers check
        /// each one before changing it.
        /// </summary>
        protected LoadingView LoadingIndicator { get; set; }
        protected ScrollView ScrollViewContainer { get; set; }

        /// <summary>
        /// Passes no view model, so OnCreate creates one from the arguments.
        /// </summary>
        protected BaseGen7000DeviceDetailsFragment() : base(default)
        {
        }

        protected BaseGen7000DeviceDetailsFragment(TViewModel viewModel) : base(viewModel)
        {
        }

        protected BaseGen7000DeviceDetailsFragment(IViewModelLocatorService viewModelLocator) : base(viewModelLocator)
        {
        }

        public BaseGen7000DeviceDetailsFragment(IntPtr ptr, JniHandleOwnership handle) : base(ptr, handle)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (string.IsNullOrWhiteSpace(FabricationNumber))
            {
                // GetInt yields 0 for a missing key, so absent type, protocol or target state
                // arguments become enum value 0.
                FabricationNumber = Arguments.GetString("FabricationNumberParameter");
                var deviceType = (DeviceTypeEnum)Arguments.GetInt("DeviceTypeParameter");
                var fabricationType = (ProtocolVersionEnum)Arguments.GetInt("DeviceProtocolTypeParameter");
                var targetState = (TargetState)Arguments.GetInt("TargetState");

                // An injected view model is kept; the factory is only asked when none exists.
                ViewModel = ViewModel ?? (TViewModel)AppliancesDetailFragmentFactory.CreateDeviceDetailsViewModel(deviceType, FabricationNumber, fabricationType, typeof(TViewModel), targetState);

                if (string.IsNullOrWhiteSpace(FabricationNumber))
                {
                    throw new InvalidOperationException("FabricationNumberParameter must be set in the bundle arguments.");
                }
            }

            if (ViewModel == null)
            {
                throw new ArgumentException("DeviceViewModel must be set after createViewModel");
            }

            // A view model that already holds a device keeps it; only an empty one loads by
            // fabrication number.
            if (ViewModel.Device == null)
            {
                ViewModel.LoadDevice(FabricationNumber);
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            if (ViewModel != null)
            {
                SubscribeDeviceScheduler();

                ViewModel.TrackScreen();

                ViewModel.ActivatePolling();

                // The loading view shows until the first load finishes or while a scheduler task
                // asks for visual feedback; a later scheduler task event hides it.
                if (!ViewModel.InitialLoaded || ViewModel.DeviceScheduler.IsVisualUserFeedbackRequired)
                {
                    ShowLoadingView();
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Polling keeps running after the scheduler subscription is dropped and stops only in
            // OnDestroy.
            UnsubscribeDeviceScheduler();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            var viewModel = ViewModel as BaseDeviceDetailsViewModel;
            viewModel?.DeactivatePolling();
        }

        /// <summary>
        /// The view model is stored in ViewModelCache under viewModelId, and only that id travels
        /// as an Intent extra under viewModelKey; the activity is started from
        /// CurrentActivityHelper's current activity.
        /// </summary>
        protected void ShowProgrammIntent(ViewModelBase viewModel, Type type, string viewModelKey, string viewModelId)
        {
            var intent = new Intent(CurrentActivityHelper.CurrentContext, type);
            ViewModelCache.Instance.Put(viewModel, viewModelId);
            intent.PutExtra(viewModelKey, viewModelId);
            CurrentActivityHelper.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Example with parent children [A, B], first A, second B: true moves A to B's index 1,
        /// giving [B, A]; false then moves B to A's index 1, restoring [A, B]; false on [A, B]
        /// changes nothing because A already sits at index 0.
        /// </summary>
        protected void UpdateSectionsLayout(bool relayoutNeeded, ViewGroup firstSection, ViewGroup secondSection)
        {
            if (relayoutNeeded)
            {
                SwapSectionPosition(firstSection, secondSection);
            }
            else
            {
                SwapSectionPosition(secondSection, firstSection);
            }
        }

        /// <summary>
        /// Removes firstSection and reinserts it at the index secondSection held, within
        /// secondSection's parent or else firstSection's; nothing moves when that index is 0 or no
        /// parent is found.
        /// </summary>
        private void SwapSectionPosition(ViewGroup firstSection, ViewGroup secondSection)
        {
            var parent = secondSection?.Parent as ViewGroup ?? firstSection.Parent as ViewGroup;
            if (parent != null && parent.IndexOfChild(secondSection) != 0)
            {
                var position = parent.IndexOfChild(secondSection);
                parent.RemoveView(firstSection);
                parent.AddView(firstSection, position);
            }
        }

        private void SubscribeDeviceScheduler()
        {
            // Removing first keeps a single subscription even when OnResume runs twice without
            // OnPause.
            UnsubscribeDeviceScheduler();

            ViewModel.DeviceScheduler.PropertyChanged += DeviceScheduler_PropertyChanged;
        }

        private void UnsubscribeDeviceScheduler()
        {
            ViewModel.DeviceScheduler.PropertyChanged -= DeviceScheduler_PropertyChanged;
        }

        /// <summary>
        /// Task start and finish re-read IsVisualUserFeedbackRequired to show or hide the loading
        /// view; a failure hides it and clears the scheduler's Errors.
        /// </summary>
        private void DeviceScheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case (DeviceScheduler.SchedulerTaskStarted):
                case (DeviceScheduler.SchedulerTaskFinished):
                    PipelineUpdate(ViewModel.DeviceScheduler.IsVisualUserFeedbackRequired);
                    break;
                case (DeviceScheduler.SchedulerTaskFailed):
                {
                    HideLoadingView();
                    ViewModel.DeviceScheduler.Errors.Clear();
                    break;
                }
            }
        }

        /// <summary>
        /// A null or empty name means all properties changed and runs _update_all; such a name then
        /// matches no case of the switch.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(e.PropertyName)) _update_all();

            switch (e.PropertyName)
            {
                case "Device":
                    _update_Device();
                    break;
                case "VisibleFields":
                case "VisibleSections":
                    _update_Visibility();
                    break;
            }
        }

        private void PipelineUpdate(bool needsUpdate)
        {
            if (needsUpdate)
            {
                ShowLoadingView();
            }
            else
            {
                HideLoadingView();
            }
        }

        /// <summary>
        /// Invisible, unlike Gone, keeps the scroll container's layout space while the indicator
        /// shows; HideLoadingView reverses both settings.
        /// </summary>
        private void ShowLoadingView()
        {
            if (ScrollViewContainer != null)
            {
                ScrollViewContainer.Visibility = ViewStates.Invisible;
            }

            if (LoadingIndicator != null)
            {
                LoadingIndicator.Visibility = ViewStates.Visible;
            }
        }

        private void HideLoadingView()
        {
            if (ScrollViewContainer != null)
            {
                ScrollViewContainer.Visibility = ViewStates.Visible;
            }

            if (LoadingIndicator != null)
            {
                LoadingIndicator.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Runs whenever the view model's Device property changes.
        /// </summary>
        protected abstract void _update_Device();

        /// <summary>
        /// Each section check is true when any of its fields is in VisibleFields; Program counts
        /// for both the program and further-options sections, and ActualPhase for both the program
        /// and program-info sections.
        /// </summary>
        public virtual bool ProgramSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.ActualPhase) ||
                   ViewModel.VisibleFields.Contains(Field.Program) ||
                   ViewModel.VisibleFields.Contains(Field.ProgramType);
        }

        public virtual bool FurtherOptionSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.SuperFreezing) ||
                   ViewModel.VisibleFields.Contains(Field.SuperCooling) ||
                   ViewModel.VisibleFields.Contains(Field.Hygiene) ||
                   ViewModel.VisibleFields.Contains(Field.Program);
        }

        public virtual bool ProgramInfoSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.Status) ||
                    ViewModel.VisibleFields.Contains(Field.SpinningSpeed) ||
                    ViewModel.VisibleFields.Contains(Field.ActualPhase) ||
                    ViewModel.VisibleFields.Contains(Field.DryLevel);
        }

        public virtual bool CurrentTemperatureVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.Temperature);
        }

        public virtual bool TimingSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.ElapsedTime) ||
                    ViewModel.VisibleFields.Contains(Field.RemainingTime);
        }

        public virtual bool ConsumablesVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.EnergyConsumption) ||
                    ViewModel.VisibleFields.Contains(Field.WaterConsumption) ||
                    ViewModel.VisibleFields.Contains(Field.AmbientTemperature) ||
                    ViewModel.VisibleFields.Contains(Field.RoomTemperature);
        }

        public virtual bool StartStopSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.StartEndTime) ||
                    ViewModel.VisibleFields.Contains(Field.StartEndTime) ||
                    ViewModel.VisibleFields.Contains(Field.MoveCounter) ||
                    ViewModel.VisibleFields.Contains(Field.ExpectedProgramEnd);
        }

        /// <summary>
        /// Each wine zone tests a single field, so the zones are shown independently.
        /// </summary>
        public virtual bool UpperZoneTemperatureSection()
        {
            return ViewModel.VisibleFields.Contains(Field.WineStorageUpperZone);
        }

        public virtual bool MiddleZoneTemperatureSection()
        {
            return ViewModel.VisibleFields.Contains(Field.WineStorageMiddleZone);
        }

        public virtual bool LowerZoneTemperatureSection()
        {
            return ViewModel.VisibleFields.Contains(Field.WineStorageLowerZone);
        }

        public virtual bool SignalInfoVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.SignalTune) ||
                    ViewModel.VisibleFields.Contains(Field.SignalVolume);
        }

        /// <summary>
        /// Hidden views use Gone, so they give up their layout space.
        /// </summary>
        protected void SetVisibility(View view, bool visible)
        {
            view.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        protected ViewStates GetVisibilityForField(Field field)
        {
            return ViewModel.VisibleFields.Contains(field)
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        /// <summary>
        /// Gone only when both fields are missing; fieldOne present with fieldTwo absent gives
        /// Visible.
        /// </summary>
        protected ViewStates GetVisibilityForFields(Field fieldOne, Field fieldTwo)
        {
            var visibilityOne = (ViewModel.VisibleFields.Contains(fieldOne)
                ? ViewStates.Visible
                : ViewStates.Gone);

            var visibilityTwo = (ViewModel.VisibleFields.Contains(fieldTwo)
                ? ViewStates.Visible
                : ViewStates.Gone);

            if (visibilityOne == ViewStates.Gone && visibilityTwo == ViewStates.Gone)
            {
                return ViewStates.Gone;
            }

            return ViewStates.Visible;
        }

        /// <summary>
        /// Runs on VisibleFields and VisibleSections changes.
        /// </summary>
        protected abstract void _update_Visibility();
    }
}
