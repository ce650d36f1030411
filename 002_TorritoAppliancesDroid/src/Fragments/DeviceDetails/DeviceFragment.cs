/*
 * Base class for appliance detail screens. On creation it reads the appliance's identity from the
 * fragment arguments, builds the matching view model through the factory and loads the device by
 * its fabrication number. While resumed, it listens to the view model's device scheduler. When a
 * scheduled task needs visual feedback, it hides the scroll content behind a loading indicator and
 * brings the content back when the task finishes or fails. Changes to the device or its details
 * call the subclass's _update_Device, and visibility changes call _update_Visibility. The
 * remaining helpers turn the view model's visible fields into section visibility decisions and
 * Android view states.
 */
using Android.Views;
using Torrito.Appliances.ViewModels;
using Android.OS;
using Torrito.Core.Model.Devices;
using System.Linq;
using System.ComponentModel;
using System;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Core.Model.Enums;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Android.Widget;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public abstract class DeviceFragment<TViewModel> : BaseFragment<TViewModel>, IDeviceDetailsView
        where TViewModel : DeviceDetailsViewModel
    {
        /// <summary>
        /// Either a subclass sets this before OnCreate, which then skips argument parsing and view
        /// model creation, or OnCreate fills it from the bundle arguments.
        /// </summary>
        public string FabricationNumber { get; protected set; }
        /// <summary>
        /// Optional: ShowLoadingView and HideLoadingView skip it while it is null, so subclasses
        /// assign it when they build their view.
        /// </summary>
        protected LoadingView LoadingIndicator { get; set; }

        /// <summary>The fields the appliance shows now.</summary>
        protected System.Collections.Generic.IEnumerable<Torrito.Core.Model.Devices.Field> VisibleFields => ViewModel.VisibleFields;
        /// <summary>
        /// Made Invisible while loading and Visible again afterward; a null value is tolerated.
        /// </summary>
        protected ScrollView ScrollViewContainer { get; set; }

        /// <summary>
        /// Passes no view model to the base; OnCreate builds one from the bundle arguments when
        /// FabricationNumber is still empty.
        /// </summary>
        public DeviceFragment() : base(default(TViewModel)) { }
        public DeviceFragment(TViewModel viewModel) : base(viewModel) { }
        public DeviceFragment(IViewModelLocatorService viewModelLocator) : base(viewModelLocator) { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // A preset FabricationNumber means the view model was supplied elsewhere, so the
            // bundle is read only when the number is null, empty or whitespace.
            if (string.IsNullOrWhiteSpace(FabricationNumber))
            {
                FabricationNumber = Arguments.GetString("FabricationNumberParameter");
                // Enum values travel in the bundle as ints and are cast back here; a missing key
                // yields 0 from GetInt.
                var deviceType = (DeviceTypeEnum)Arguments.GetInt("DeviceTypeParameter");
                var connectionType = (ProtocolVersionEnum)Arguments.GetInt("DeviceProtocolTypeParameter");
                var targetState = (TargetState)Arguments.GetInt("TargetState");

                // The factory receives typeof(TViewModel) and its result is cast to that type, so
                // if the factory returns another type, this cast throws.
                ViewModel = (TViewModel)AppliancesDetailFragmentFactory.CreateDeviceDetailsViewModel(deviceType, FabricationNumber, connectionType, typeof(TViewModel), targetState);

                // This check runs after the factory call, so a missing fabrication number still
                // reaches the factory before the exception is thrown here.
                if (string.IsNullOrWhiteSpace(FabricationNumber))
                {
                    throw new InvalidOperationException("FabricationNumberParameter must be set in the bundle arguments.");
                }
            }

            // Covers both paths: a null from the factory, and a subclass that set
            // FabricationNumber but no view model.
            if (ViewModel == null)
            {
                throw new ArgumentException("DeviceViewModel must be set after createViewModel");
            }

            // Loading runs before base.OnCreate, so the base already sees a view model that has
            // been asked to load the device.
            ViewModel.LoadDevice(FabricationNumber);

            base.OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed on resume and removed on pause, so scheduler events only touch the views
            // while the fragment is in the foreground.
            SubscribeDeviceScheduler();
            ViewModel.TrackScreen();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnsubscribeDeviceScheduler();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The null-conditional call means a fragment without a view model can be destroyed
            // without throwing.
            ViewModel?.Dispose();
        }
        #region Connect devices

        /// <summary>
        /// Hands a view model to a new activity by storing it in ViewModelCache under viewModelId
        /// and passing only that id, as the extra named viewModelKey. The target activity reads the
        /// id from the intent.
        /// </summary>
        protected void ShowProgrammIntent(ViewModelBase viewModel, System.Type type, string viewModelKey, string viewModelId)
        {
            using ( var intent = new global::Android.Content.Intent(CurrentActivityHelper.CurrentContext, type) )
            {
                ViewModelCache.Instance.Put(viewModel, viewModelId);
                intent.PutExtra(viewModelKey, viewModelId);
                CurrentActivityHelper.CurrentActivity.StartActivity(intent);
            }
        }

        /// <summary>
        /// When relayoutNeeded is true, firstSection moves to the position of secondSection;
        /// otherwise secondSection moves to the position of firstSection.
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
        /// Moves firstSection into the index secondSection currently holds. Example: children
        /// [first, second] give index 1, so first is removed and reinserted at 1, which yields
        /// [second, first]. With [second, first], second is at index 0 and nothing changes.
        /// </summary>
        private void SwapSectionPosition(ViewGroup firstSection, ViewGroup secondSection)
        {
            // The parent comes from secondSection, falling back to firstSection's parent when
            // secondSection is null.
            var parentView = (ViewGroup)secondSection?.Parent ?? (ViewGroup)firstSection.Parent;
            if (parentView is null)
            {
                return;
            }

            if (parentView.IndexOfChild(secondSection) != 0)
            {
                var index = parentView.IndexOfChild(secondSection);
                parentView.RemoveView(firstSection);
                parentView.AddView(firstSection, index);
            }
        }
        #endregion


        #region Push views logic

        void SubscribeDeviceScheduler()
        {
            // Removing the handler first keeps repeated resumes from attaching it twice, since
            // removing a handler that is not attached does nothing.
            UnsubscribeDeviceScheduler();
            ViewModel.DeviceScheduler.PropertyChanged += DeviceScheduler_PropertyChanged;
        }

        void UnsubscribeDeviceScheduler()
        {
            ViewModel.DeviceScheduler.PropertyChanged -= DeviceScheduler_PropertyChanged;
        }

        /// <summary>
        /// Started and finished events show or hide the loading view according to
        /// IsVisualUserFeedbackRequired. A failed task hides the view and clears the scheduler's
        /// errors. Other property names are ignored.
        /// </summary>
        private void DeviceScheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case DeviceScheduler.SchedulerTaskStarted:
                case DeviceScheduler.SchedulerTaskFinished:
                    PipelineUpdate(ViewModel.DeviceScheduler.IsVisualUserFeedbackRequired);
                    break;

                case DeviceScheduler.SchedulerTaskFailed:
                    HideLoadingView();
                    ViewModel.DeviceScheduler.Errors.Clear();
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region ViewModel

        /// <summary>
        /// Device and DeviceDetails both route to _update_Device, and VisibleFields and
        /// VisibleSections both route to _update_Visibility; any other property name returns
        /// without work.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.Device):
                case nameof(DeviceDetailsViewModel.DeviceDetails):
                    _update_Device();
                    break;
                case nameof(ViewModel.VisibleFields):
                case nameof(ViewModel.VisibleSections):
                    _update_Visibility();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Called on each Device or DeviceDetails change; subclasses refresh their device-bound
        /// views here.
        /// </summary>
        protected abstract void _update_Device();

        /// <summary>
        /// Called on each VisibleFields or VisibleSections change; subclasses can apply section
        /// visibility with the helpers below.
        /// </summary>
        protected abstract void _update_Visibility();
        #endregion

        #region LoadingView
        private void PipelineUpdate(bool needsUpdate)
        {
            if (needsUpdate)
                ShowLoadingView();
            else
                HideLoadingView();
        }

        /// <summary>
        /// Invisible rather than Gone keeps the scroll content's space in the layout while the
        /// indicator shows.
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

        /// <summary>
        /// The indicator goes to Gone, so it takes no layout space once loading ends.
        /// </summary>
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
        #endregion

        #region Helper to count visibility state
        /// <summary>
        /// Each section helper returns true when any of its listed fields is in VisibleFields; the
        /// helpers are virtual so an appliance-specific fragment can replace the rule.
        /// </summary>
        public virtual bool ProgramSectionVisible()
        {
            return ViewModel
                        .VisibleFields
                        .Contains(Field.Program) ||
                    ViewModel.VisibleFields.Contains(Field.CurrentProgramTitle) ||
                    ViewModel.VisibleFields.Contains(Field.ProceduralSummary);
        }

        public virtual bool FurtherOptionSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.CoreTemperatureAdvertised) ||
                   ViewModel.VisibleFields.Contains(Field.CoreTemperatureAdvertised1) ||
                   ViewModel.VisibleFields.Contains(Field.Sensor1Temperature) ||
                   ViewModel.VisibleFields.Contains(Field.CurrentProgramTitle);
        }

        public virtual bool ProgramInfoSectionVisible()
        {
            return false; // By default we dont show it and respected view need to overwrite it if needed
        }

        public virtual bool CurrentTemperatureVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.Temperature);
        }

        public virtual bool TimingSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.RemainingTime) ||
                   ViewModel.VisibleFields.Contains(Field.Duration);
        }

        public virtual bool ConsumablesVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.Sensor1FreshWaterFlow) ||
                    ViewModel.VisibleFields.Contains(Field.Consumption) ||
                    ViewModel.VisibleFields.Contains(Field.ConsumptionSince) ||
                    ViewModel.VisibleFields.Contains(Field.DetergentConsumption);
        }

        public virtual bool StartStopSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.StartEndTime) ||
                   ViewModel.VisibleFields.Contains(Field.StartEndTime) ||
                   ViewModel.VisibleFields.Contains(Field.REMOTE_CONTROL_SETTING);
        }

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
            return ViewModel.VisibleFields.Contains(Field.SignalInfo) ||
                    ViewModel.VisibleFields.Contains(Field.SignalFailure);
        }

        /// <summary>
        /// Hidden views use Gone, so they free their space instead of leaving a gap.
        /// </summary>
        protected void SetVisibility(View view, bool visible)
        {
            view.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        protected ViewStates GetVisibilityForField(Field field)
        {
            return !ViewModel.VisibleFields.Contains(field) ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// The result is Visible when at least one of the two fields is visible. Example: fieldOne
        /// absent and fieldTwo present give Gone and Visible, so the result is Visible; only both
        /// absent give Gone.
        /// </summary>
        protected ViewStates GetVisibilityForFields(Field fieldOne, Field fieldTwo)
        {
            var visibilityOne = ViewModel.VisibleFields.Contains(fieldOne) ? ViewStates.Visible : ViewStates.Gone;
            var visibilityTwo = ViewModel.VisibleFields.Contains(fieldTwo) ? ViewStates.Visible : ViewStates.Gone;

            return visibilityOne != ViewStates.Visible && visibilityTwo != ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
        }
        #endregion
    }
}
