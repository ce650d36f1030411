/*
 * Shows a dialog for starting one drink program on a coffee maker, and plays a Lottie animation in
 * three segments: an intro from 0 to the view model's LoopStartProgress, a loop between
 * LoopStartProgress and LoopEndProgress, and a finish run up to 1. OnCreateView reads the creation
 * arguments, and SetupViews restores the animation position from the saved instance state or from
 * shared preferences. Only then is the view model asked to load the device. View model property
 * changes update texts, visibility and animation, and the dialog dismisses itself when the device
 * turns off or an action-required message appears. The animation position is written to shared
 * preferences on close and set to 0 on reset or finish, so the next dialog either resumes or
 * starts over.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp;
using Torrito.Core.Model.Enums;
using Resource = Torrito.Appliances.Droid.Resource;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    /// <summary>
    /// Subclasses supply a view model derived from BaseCM7DrinkPopUpViewModel and may override
    /// SetupViews and DeviceStatusChanged; the fragment itself receives its Lottie view's animator
    /// events.
    /// </summary>
    public abstract class BaseCM7DrinkPopUpFragment<TViewModel> : BaseDialogFragment<TViewModel>, Animator.IAnimatorListener
        where TViewModel : BaseCM7DrinkPopUpViewModel
    {
        /// <summary>
        /// Serves both as the Bundle key for progress across recreation and as the name of the
        /// shared preferences file that keeps progress between dialogs.
        /// </summary>
        const string LastAnimationProgressKey = "cm7drinkpopup_animation_progress_key";
        /// <summary>
        /// The only key in that preferences file, so every subclass and instance reads and writes
        /// the same stored progress.
        /// </summary>
        const string _lastAnimationProgressValue = "lastProgressValue";

        /// <summary>
        /// Argument keys written by CreateInstance and read back in OnCreateView.
        /// </summary>
        protected const string FabricationNumberKey = "FABRICATIONNUMBERKEY";
        protected const string ProgramIdKey = "PROGRAMIDKEY";
        protected const string ProgramNameKey = "PROGRAMNAMEKEY";

        TextView _title;
        TextView _subTitle;
        Android.Widget.Button _startButton;
        ImageButton _closeButton;
        LottieAnimationView _progressAnimation;
        /// <summary>
        /// Set once the finish segment has reached 1; after that, HandleLOTAnimationComplete starts
        /// no more runs for this instance.
        /// </summary>
        bool _startedFinishAnimation;

        protected ConstraintLayout ContentControlView { get; private set; }
        protected RelativeLayout LoadingView { get; private set; }
        protected ConstraintLayout ContentView { get; private set; }

        protected ColorStateList EnabledTextColor { get; private set; }
        protected ColorStateList DisabledTextColor { get; private set; }
        protected ColorStateList AccentEnabledTextColor { get; private set; }
        protected ColorStateList AccentDisabledTextColor { get; private set; }
        protected ColorStateList TextColor { get; private set; }

        protected string FabricationNumber { get; private set; }
        protected long ProgramId { get; private set; }
        protected string ProgramName { get; private set; }

        protected BaseCM7DrinkPopUpFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
            // Keeps this fragment instance, and with it these fields, across configuration changes
            // such as rotation.
            RetainInstance = true;
        }

        /// <summary>
        /// Packs the three values into the new fragment's Arguments bundle; TFragment needs a
        /// public parameterless constructor for Activator.CreateInstance.
        /// </summary>
        public static TFragment CreateInstance<TFragment>(string fabricationNumber, long programId, string programName) where TFragment : BaseDialogFragment
        {
            var args = new Bundle();
            args.PutString(FabricationNumberKey, fabricationNumber);
            args.PutLong(ProgramIdKey, programId);
            args.PutString(ProgramNameKey, programName);

            TFragment fragment = Activator.CreateInstance(typeof(TFragment)) as TFragment;
            fragment.Arguments = args;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View result = inflater.Inflate(Resource.Layout.cm7_drinkpopup_fragment, container, false);

            LoadingView = result.FindViewById<RelativeLayout>(Resource.Id.base_loading_overlay);
            LoadingView.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Droid.Resource.Color.AppBackgroundColor)));

            ContentView = result.FindViewById<ConstraintLayout>(Resource.Id.cm7_drinkpopup_content);

            // Arguments are read before SetupViews because SetupViews copies ProgramName and
            // ProgramId into the view model.
            FabricationNumber = Arguments.GetString(FabricationNumberKey);
            ProgramId = Arguments.GetLong(ProgramIdKey);
            ProgramName = Arguments.GetString(ProgramNameKey);
            
            SetupViews(result, savedInstanceState);
            // Loading starts only after the views exist, so the IsDataLoading changes it raises
            // can switch LoadingView and ContentView.
            ViewModel?.LoadDevice(FabricationNumber);

            return result;
        }

        /// <summary>
        /// Subclasses call this base first, since it assigns ContentControlView and the color lists
        /// they use.
        /// </summary>
        protected virtual void SetupViews(View result, Bundle savedInstanceState = null)
        {
            ViewModel.CurrentProgramName = ProgramName;
            ViewModel.CurrentDrinkProgramId = ProgramId;

            ContentControlView = result.FindViewById<ConstraintLayout>(Resource.Id.cm7_drinkpopup_extended_container);
            
            EnabledTextColor = ContextCompat.GetColorStateList(Context, Droid.Resource.Color.QuaternaryButtonBackgroundColor);
            DisabledTextColor = ContextCompat.GetColorStateList(Context, Droid.Resource.Color.QuaternaryButtonTextColorDisabled);
            AccentEnabledTextColor = ContextCompat.GetColorStateList(Context, Droid.Resource.Color.AccentColor);
            AccentDisabledTextColor = ContextCompat.GetColorStateList(Context, Droid.Resource.Color.main_text_disabled);
            TextColor = ContextCompat.GetColorStateList(Context, Droid.Resource.Color.TextColor);

            _title = result.FindViewById<TextView>(Resource.Id.cm7_drinkpopup_title);
            _subTitle = result.FindViewById<TextView>(Resource.Id.cm7_drinkpopup_text);
            _startButton = result.FindViewById<Android.Widget.Button>(Resource.Id.cm7_drinkpopup_button);
            _startButton.Text = ViewModel.LocalizedStartButtonTitle;
            _closeButton = result.FindViewById<ImageButton>(Resource.Id.cm7_drinkpopup_close);
            _progressAnimation = result.FindViewById<LottieAnimationView>(Resource.Id.cm7_drinkpopup_animatedimage);

            // Picks the start position and the playable range. Example with LoopStartProgress 0.3
            // and LoopEndProgress 0.7: stored 0 gives range 0–0.3; stored 0.2 starts at 0.3 with
            // range 0.3–0.7; stored 0.5 stays at 0.5 with range 0.3–0.7; stored 0.8 is reset below
            // to 0–0.3.
            float lastLotAnimationProgress = 0;

            if (savedInstanceState != null)
            {
                // A value from the instance state is applied as it is, with no snap to the loop
                // start.
                lastLotAnimationProgress = savedInstanceState.GetFloat(LastAnimationProgressKey);
                _progressAnimation.Progress = lastLotAnimationProgress;
            }
            else
            {
                lastLotAnimationProgress = GetLastLOTAnimationProgress();
                // A stored value inside the intro segment moves up to LoopStartProgress, so a
                // reopened dialog skips the rest of the intro.
                _progressAnimation.Progress = lastLotAnimationProgress > 0 && lastLotAnimationProgress < ViewModel.LoopStartProgress ? ViewModel.LoopStartProgress : lastLotAnimationProgress;
            }

            // Lower bound: 0 before any progress, LoopStartProgress while in the intro or loop,
            // otherwise LoopEndProgress.
            float minProgress = lastLotAnimationProgress <= 0
                    ? 0
                    : lastLotAnimationProgress > 0 && lastLotAnimationProgress < ViewModel.LoopStartProgress
                        ? ViewModel.LoopStartProgress
                        : lastLotAnimationProgress > ViewModel.LoopStartProgress && lastLotAnimationProgress < ViewModel.LoopEndProgress
                            ? ViewModel.LoopStartProgress
                            : ViewModel.LoopEndProgress;

            // Upper bound: LoopStartProgress before any progress, LoopEndProgress while in the
            // intro or loop, otherwise 1 for the finish segment.
            float maxProgress = lastLotAnimationProgress <= 0
                ? ViewModel.LoopStartProgress
                : lastLotAnimationProgress > 0 && lastLotAnimationProgress < ViewModel.LoopStartProgress
                    ? ViewModel.LoopEndProgress
                    : lastLotAnimationProgress > ViewModel.LoopStartProgress && lastLotAnimationProgress < ViewModel.LoopEndProgress
                        ? ViewModel.LoopEndProgress
                        : 1;

            _progressAnimation.SetMinAndMaxProgress(minProgress, maxProgress);

            // A position at or past the loop end means the finish was reached, so both the
            // animation and the stored value go back to 0.
            if (lastLotAnimationProgress >= ViewModel.LoopEndProgress)
            {
                HandleLOTAnimationReset();
            }

            UpdateContentVisibility();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Stores the live progress so SetupViews can restore it after the fragment is
            // recreated.
            outState.PutFloat(LastAnimationProgressKey, _progressAnimation.Progress);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Polling runs only while the dialog is resumed; OnPause stops it before calling the
            // base.
            ViewModel?.ActivatePolling();
        }

        public override void OnPause()
        {
            ViewModel?.DeactivatePolling();
            base.OnPause();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.MobileControlActive):
                    UpdateTexts();
                    break;

                case nameof(ViewModel.State):
                    // OFF closes the dialog; any other state refreshes texts, controls and
                    // animation.
                    if (ViewModel.State == StatusEnum.OFF)
                    {
                        Dismiss();
                    }
                    else
                    {
                        DeviceStatusChanged();
                    }
                    break;

                case nameof(ViewModel.IsActionRequiredMessageEnabled):
                    if (ViewModel.IsActionRequiredMessageEnabled)
                    {
                        // Resetting first also writes 0 to preferences, so the next dialog plays
                        // its animation from the start.
                        HandleLOTAnimationReset();
                        Dismiss();
                    }
                    break;

                case nameof(ViewModel.IsDataLoading):
                    // Both calls are needed: the first swaps the overlay and the content, and
                    // DeviceStatusChanged fills in the texts once data is present.
                    UpdateContentVisibility();
                    DeviceStatusChanged();
                    break;
            }
        }

        public override void RegisterEvents()
        {
            if (_startButton != null)
            {
                _startButton.Click += OnStartClicked;
            }
            if (_closeButton != null)
            {
                _closeButton.Click += OnCloseClicked;
            }

            // Registers this fragment as a listener so OnAnimationRepeat can move the animation
            // between segments.
            _progressAnimation?.AddAnimatorListener(this);
        }

        public override void UnregisterEvents()
        {
            if (_startButton != null)
            {
                _startButton.Click -= OnStartClicked;
            }
            if (_closeButton != null)
            {
                _closeButton.Click -= OnCloseClicked;
            }

            // Removes every animator listener on the view, not only this fragment.
            _progressAnimation?.RemoveAllAnimatorListeners();
        }

        void OnStartClicked(object sender, EventArgs e)
        {
            ViewModel.StartDrink();
        }

        void OnCloseClicked(object sender, EventArgs e)
        {
            // Progress is saved only on this explicit close path, so the next dialog can resume
            // near this point.
            SaveLOTAnimationProgress(_progressAnimation.Progress);
            Dismiss();
        }

        void UpdateContentVisibility()
        {
            // Invisible rather than Gone keeps the layout space of both views while one of them is
            // hidden.
            LoadingView.Visibility = ViewModel.IsDataLoading ? ViewStates.Visible : ViewStates.Invisible;
            ContentView.Visibility = ViewModel.IsDataLoading ? ViewStates.Invisible : ViewStates.Visible;
        }

        void EnableControls(bool enabled, bool hasSubTitle)
        {
            // Sets Activated, which drives state-list drawables; Enabled is left unchanged, so
            // clicks still reach OnStartClicked.
            _startButton.Activated = enabled;
            _subTitle.Visibility = hasSubTitle ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// In END_PROGRAMMED, the texts come straight from the view model, the start button is
        /// deactivated, the subtitle is hidden and the animation plays if it is idle. In other
        /// states the texts update only while no animation runs, so UpdateTexts doesn't reset an
        /// animation in progress.
        /// </summary>
        protected virtual void DeviceStatusChanged()
        {
            if (ViewModel.State == StatusEnum.END_PROGRAMMED)
            {
                _title.Text = ViewModel.Title;
                _subTitle.Text = ViewModel.SubTitleText;
                EnableControls(false, false);
                if (!_progressAnimation.IsAnimating)
                {
                    _progressAnimation.PlayAnimation();
                }
            }
            else if (ViewModel.State != StatusEnum.END_PROGRAMMED && !_progressAnimation.IsAnimating)
            {
                UpdateTexts();
            }
        }

        void UpdateTexts()
        {
            // In END_PROGRAMMED the texts belong to DeviceStatusChanged, so this returns without
            // touching them or the animation.
            if (ViewModel.State == StatusEnum.END_PROGRAMMED)
            {
                return;
            }

            // Without mobile control, the view model's disabled texts are shown instead of Title
            // and SubTitleText.
            _title.Text = ViewModel.MobileControlActive ? ViewModel.Title : ViewModel.LocalizedMobileControlDisabledTitle;
            _subTitle.Text = ViewModel.MobileControlActive ? ViewModel.SubTitleText : ViewModel.LocalizedMobileControlDisabledSubTitle;
            // The start button is activated only with mobile control, and the subtitle is shown
            // only without it.
            EnableControls(ViewModel.MobileControlActive, !ViewModel.MobileControlActive);
            // Every text refresh outside END_PROGRAMMED puts the animation back to the start of
            // the intro and stores 0.
            HandleLOTAnimationReset();
        }

        protected override void _update_all()
        { }

        #region LOTAnimation Helper Methods

        ISharedPreferences GetPreferencesForLOTAnimationProgress()
        {
            return CurrentActivityHelper.CurrentContext?.GetSharedPreferences(LastAnimationProgressKey, FileCreationMode.Private);
        }

        void SaveLOTAnimationProgress(float progress)
        {
            ISharedPreferences preferences = GetPreferencesForLOTAnimationProgress();

            ISharedPreferencesEditor editor = preferences.Edit();
            // Commit writes synchronously, so on the close path the value is stored before Dismiss
            // runs.
            editor.PutFloat(_lastAnimationProgressValue, progress);
            editor.Commit();
        }

        float GetLastLOTAnimationProgress()
        {
            ISharedPreferences preferences = GetPreferencesForLOTAnimationProgress();
            // Falls back to 0, which SetupViews treats as starting from the intro with range 0 to
            // LoopStartProgress.
            return preferences.GetFloat(_lastAnimationProgressValue, 0);
        }

        /// <summary>
        /// Called on every animator repeat. In END_PROGRAMMED it restarts the loop segment from
        /// LoopStartProgress. Otherwise it plays once from the current position to 1, and when a
        /// repeat arrives at 1 it marks the finish and stops.
        /// </summary>
        void HandleLOTAnimationComplete()
        {
            if (ViewModel.State == StatusEnum.END_PROGRAMMED)
            {
                HandleLOTAnimationStart(ViewModel.LoopStartProgress, ViewModel.LoopEndProgress, ViewModel.LoopStartProgress);
            }
            else if (!_startedFinishAnimation)
            {
                if (_progressAnimation.Progress < 1)
                {
                    HandleLOTAnimationStart(_progressAnimation.Progress, 1, _progressAnimation.Progress);
                }
                else
                {
                    _startedFinishAnimation = true;
                    HandleLOTAnimationFinished();
                }
            }
        }

        void HandleLOTAnimationReset()
        {
            _progressAnimation.CancelAnimation();
            _progressAnimation.Progress = 0;
            _progressAnimation.SetMinAndMaxProgress(0, ViewModel.LoopStartProgress);
            SaveLOTAnimationProgress(0);
        }

        /// <summary>
        /// Sets the playable range, moves to curProgress and plays from there.
        /// </summary>
        void HandleLOTAnimationStart(float minProgress, float maxProgress, float curProgress)
        {
            _progressAnimation.SetMinAndMaxProgress(minProgress, maxProgress);
            _progressAnimation.Progress = curProgress;
            _progressAnimation.PlayAnimation();
        }

        void HandleLOTAnimationFinished()
        {
            // Stops playback and stores 0 so the next dialog starts from the intro.
            _progressAnimation.CancelAnimation();
            SaveLOTAnimationProgress(0);

            Task.Delay(2000).ContinueWith(s =>
            {
            });
        }

        // Animator.IAnimatorListener
        public void OnAnimationCancel(Animator animation)
        {
        }

        public void OnAnimationEnd(Animator animation)
        {
        }

        public void OnAnimationRepeat(Animator animation)
        {
            // Only repeats drive the segment logic; start, end and cancel trigger nothing.
            HandleLOTAnimationComplete();
        }

        public void OnAnimationStart(Animator animation)
        {
        }

        #endregion

        /// <summary>
        /// Releases the wrapped Android views and clears the fields, so later code on this instance
        /// finds null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _title?.Dispose();
                _title = null;
                _startButton?.Dispose();
                _startButton = null;
                _closeButton?.Dispose();
                _closeButton = null;
                _progressAnimation?.Dispose();
                _progressAnimation = null;
                ContentControlView?.Dispose();
                ContentControlView = null;
                _subTitle?.Dispose();
                _subTitle = null;
                LoadingView?.Dispose();
                LoadingView = null;
            }
            base.Dispose(disposing);
        }
    }
}
