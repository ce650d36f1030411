/*
 * Base for each step of the pairing wizard. It inflates a shared frame with a toolbar, a progress
 * bar and a bottom bar, then places the subclass's ContentLayoutId inside that frame. The view
 * model is looked up in ViewModelCache under a key stored in the fragment arguments, and its
 * property changes drive updates to the bottom bar, the title and the progress bar. While the
 * fragment is resumed, a forward request replaces the content frame with the requested step's
 * fragment, either reused by tag or built by PairingFragmentFactory, and pushes it onto the back
 * stack. A back request pops the stack, optionally to a named step.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Services;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.ViewModels.Pairing;
using System.ComponentModel;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public abstract class BasePairingFragment<TViewModel> : BaseFragment<TViewModel>, IOnBackPressedListener where TViewModel : BasePairingViewModel
    {
        /// <summary>
        /// View references are filled in OnCreateView and read by the update methods, so those
        /// methods need OnCreateView to have run first.
        /// </summary>
        private Android.Support.V7.Widget.Toolbar _toolbar;

        private TextView _toolbarTitle;
        private ImageView _toolbarCancelIcon;
        private ImageView _toolbarHelpIcon;

        private ProgressBar _horizontalProgressbar;

        private RelativeLayout _bottomNavigationFrame;
        private AppCompatButton _bottomBarLeftButton;
        private AppCompatButton _bottomBarRightButton;

        /// <summary>
        /// Layout that each subclass supplies; it is inflated into the base content frame.
        /// </summary>
        protected abstract int ContentLayoutId { get; }

        /// <summary>
        /// Transactions go through the current activity's support fragment manager, not through
        /// this fragment's own manager.
        /// </summary>
        private Android.Support.V4.App.FragmentManager CurrentFragmentManager => CurrentActivityHelper.CurrentActivity.SupportFragmentManager;

        /// <summary>
        /// True keeps the big toolbar; false switches Update_Toolbar to the standard height with
        /// vertically centered icons and title.
        /// </summary>
        protected virtual bool LargeToolbarHeight => true;

        protected virtual void OnBottomBarLeftButton_Clicked(object sender, System.EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        protected virtual void OnBottomBarRightButton_Clicked(object sender, System.EventArgs e)
        {
            ViewModel.NavigateForward();
        }

        protected virtual void OnNavigationBarCancelItem_Clicked(object sender, System.EventArgs e)
        {
            ShowCancelAlertDialog(PairingCancelAlertViewModel.CancelAlertTitle, PairingCancelAlertViewModel.CancelAlertMessage);
        }

        protected virtual void OnNavigationBarHelpItem_Clicked(object sender, System.EventArgs e)
        {
            // With internet, the help icon opens the firmware info web page; without it, the
            // no-internet error step is pushed through the same forward path that view model
            // requests use.
            if (ViewModel.IsInternetAvailable == true)
            {
                StartActivity(WebViewActivity.CreateIntent(Context, Application.Base.WebViewTypesEnum.Firmware, Application.Base.Enums.AnchorTypeEnum.FirmwareInfoLog));
            }
            else
            {
                ViewModel_NavigateForwardRequested(this, new NoInternetConnectionErrorViewModel());
            }
        }

        protected virtual void ShowCancelAlertDialog(string title, string message)
        {
            var alert = new SupportAlertDialog(CurrentActivityHelper.CurrentActivity, Resource.Style.Theme_AppCompat_Dialog);
            alert.SetTitle(title);
            alert.SetMessage(message);
            // OK finishes the whole current activity and so ends the wizard; the empty Cancel
            // handler just lets the dialog close.
            alert.SetPositiveButton(PairingCancelAlertViewModel.CancelAlertOk, (dialog, position) =>
            {
                CurrentActivityHelper.CurrentActivity.Finish();
            });
            alert.SetNegativeButton(PairingCancelAlertViewModel.CancelAlertCancel, (dialog, position) =>
            {
            });

            alert.SetCancelable(true);
            alert.Show();
        }

        protected BasePairingFragment(TViewModel viewModel) : base(viewModel)
        {
            // Every pairing fragment stores the same fixed key, which OnCreate uses to fetch the
            // view model from ViewModelCache; RetainInstance keeps the instance across
            // configuration changes.
            Arguments = new Bundle();
            Arguments.PutString("PairingViewModelBundleKey", "BasePairingViewModel");
            RetainInstance = true;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Arguments != null)
            {
                var key = Arguments.GetString("PairingViewModelBundleKey");
                if (!string.IsNullOrEmpty(key))
                {
                    // When the key is present, the cached view model replaces the one passed to
                    // the constructor, and a missing cache entry throws. The 'as' cast gives null
                    // if the cached object is not a TViewModel.
                    var viewModel = ViewModelCache.Instance.GetViewModel<BasePairingViewModel>(key);
                    if (viewModel != null)
                    {
                        SetCustomViewModel(viewModel as TViewModel);
                        return;
                    }

                    throw new System.ArgumentNullException("BasePairingViewModel");
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing here and unsubscribing in OnPause means only the resumed step reacts to
            // navigation requests; fragments held on the back stack stay silent.
            ViewModel.NavigateBackRequested += ViewModel_NavigateBackRequested;
            ViewModel.NavigateForwardRequested += ViewModel_NavigateForwardRequested;
        }

        public override void OnPause()
        {
            base.OnPause();

            ViewModel.NavigateBackRequested -= ViewModel_NavigateBackRequested;
            ViewModel.NavigateForwardRequested -= ViewModel_NavigateForwardRequested;
        }

        public virtual void OnBackPressed()
        {
            // When the back button is hidden, hardware back offers to cancel the wizard instead of
            // stepping back.
            if (ViewModel.BackButtonVisible == true)
            {
                ViewModel.NavigateBack();
            }
            else
            {
                ShowCancelAlertDialog(PairingCancelAlertViewModel.CancelAlertTitle, PairingCancelAlertViewModel.CancelAlertMessage);
            }
        }

        private void ViewModel_NavigateForwardRequested(object sender, BasePairingViewModel stepViewModel)
        {
            // The step's view model type name serves as both fragment tag and back stack name. For
            // example, a NoInternetConnectionErrorViewModel step is tagged
            // "NoInternetConnectionErrorViewModel". This lets an existing fragment be reused and
            // lets back navigation target a step by type.
            var currentFragmentName = stepViewModel.GetType().Name;
            var fragmentToShow = CurrentFragmentManager.FindFragmentByTag(currentFragmentName);

            if (fragmentToShow == null)
            {
                // No fragment carries that tag yet, so the factory builds one for this step's view
                // model.
                fragmentToShow = PairingFragmentFactory.CreateFragment(stepViewModel);
            }

            CurrentFragmentManager.BeginTransaction()
                .Replace(Resource.Id.pairing_wizard_main_content_frame, fragmentToShow, currentFragmentName)
                .AddToBackStack(currentFragmentName)
                .Commit();
        }

        private void ViewModel_NavigateBackRequested(object s, System.Type targetViewModel)
        {
            var currentViewModel = ViewModelCache.Instance.GetViewModel<BasePairingViewModel>(Arguments.GetString("PairingViewModelBundleKey"));

            // A null target pops just the top entry, returning to the previous step.
            if (null == targetViewModel)
            {
                // navigate back without target view
                CurrentFragmentManager.PopBackStackImmediate();
            }
            else
            {
                // Flags 0 pops the entries above the one named after the target type and leaves
                // that step on top.
                CurrentFragmentManager.PopBackStackImmediate((targetViewModel.Name), 0);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var view = inflater.Inflate(Resource.Layout.pairing_wizard_base, container, attachToRoot: false);

            var fragmentRootView = view.FindViewById<FrameLayout>(Resource.Id.pairing_wizard_base_content_frame);
            // The subclass layout becomes a child of the base content frame, so every step shares
            // the surrounding toolbar and bottom bar.
            inflater.Inflate(ContentLayoutId, fragmentRootView, attachToRoot: true);

            _toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.pairing_wizard_main_toolbar);
            (Activity as AppCompatActivity).SetSupportActionBar(_toolbar);

            _toolbarTitle = view.FindViewById<TextView>(Resource.Id.pairing_wizard_main_toolbar_title);

            _toolbarCancelIcon = view.FindViewById<ImageView>(Resource.Id.pairing_wizard_main_close_icon);
            _toolbarCancelIcon.Visibility = (ViewModel.CancelButtonEnabled) ? ViewStates.Visible : ViewStates.Gone;
            _toolbarCancelIcon.Click += OnNavigationBarCancelItem_Clicked;

            _toolbarHelpIcon = view.FindViewById<ImageView>(Resource.Id.pairing_wizard_main_help_icon);
            _toolbarHelpIcon.Visibility = (ViewModel.HelpButtonEnabled) ? ViewStates.Visible : ViewStates.Gone;
            _toolbarHelpIcon.Click += OnNavigationBarHelpItem_Clicked;

            // Runs after the title and icon fields are assigned, because Update_Toolbar rewrites
            // their layout params.
            Update_Toolbar();

            _bottomNavigationFrame = view.FindViewById<RelativeLayout>(Resource.Id.pairing_wizard_bottom_frame);

            _horizontalProgressbar = view.FindViewById<ProgressBar>(Resource.Id.baseview_progressBar);

            _bottomBarLeftButton = view.FindViewById<AppCompatButton>(Resource.Id.pairing_wizard_base_bottombar_left_button);
            // The bottom bar gets its initial titles here; visibility and enabled state are set
            // only later, by _update_BottomBar.
            _bottomBarLeftButton.Text = ViewModel.BackButtonTitle;
            _bottomBarLeftButton.Click += OnBottomBarLeftButton_Clicked;

            _bottomBarRightButton = view.FindViewById<AppCompatButton>(Resource.Id.pairing_wizard_base_bottombar_right_button);
            _bottomBarRightButton.Click += OnBottomBarRightButton_Clicked;
            _bottomBarRightButton.Text = ViewModel.ContinueButtonTitle;

            return view;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            _toolbarCancelIcon.Click -= OnNavigationBarCancelItem_Clicked;
            _toolbarHelpIcon.Click -= OnNavigationBarHelpItem_Clicked;

            _bottomBarLeftButton.Click -= OnBottomBarLeftButton_Clicked;
            _bottomBarRightButton.Click -= OnBottomBarRightButton_Clicked;
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Re-applies the view model state to the bottom bar, the title and the progress bar
            // after a configuration change.
            _update_all();
        }

        private void Update_Toolbar()
        {
            // With the small toolbar, the icons and the title drop their top, left or bottom
            // alignment and are centered vertically. The title sits between the cancel and help
            // icons with dp8 margins on both sides.
            if (LargeToolbarHeight == true)
            {
                _toolbar.LayoutParameters.Height = (int)Resources.GetDimension(Resource.Dimension.pairing_wizard_toolbar_height_big);
            }
            else
            {
                _toolbar.LayoutParameters.Height = (int)Resources.GetDimension(Resource.Dimension.app_toolbar_height);

                var _toolbarCancelIcon_LayoutParams = (Android.Widget.RelativeLayout.LayoutParams)_toolbarCancelIcon.LayoutParameters;
                _toolbarCancelIcon_LayoutParams.AddRule(LayoutRules.CenterVertical);
                _toolbarCancelIcon_LayoutParams.RemoveRule(LayoutRules.AlignParentTop);
                _toolbarCancelIcon.LayoutParameters = _toolbarCancelIcon_LayoutParams;

                var _toolbarHelpIcon_LayoutParams = (Android.Widget.RelativeLayout.LayoutParams)_toolbarHelpIcon.LayoutParameters;
                _toolbarHelpIcon_LayoutParams.AddRule(LayoutRules.CenterVertical);
                _toolbarHelpIcon_LayoutParams.RemoveRule(LayoutRules.AlignParentTop);
                _toolbarHelpIcon.LayoutParameters = _toolbarHelpIcon_LayoutParams;

                var _toolbarTitle_LayoutParams = (Android.Widget.RelativeLayout.LayoutParams)_toolbarTitle.LayoutParameters;
                _toolbarTitle_LayoutParams.AddRule(LayoutRules.RightOf, _toolbarCancelIcon.Id);
                _toolbarTitle_LayoutParams.AddRule(LayoutRules.LeftOf, _toolbarHelpIcon.Id);

                _toolbarTitle_LayoutParams.LeftMargin = (int)Resources.GetDimension(Resource.Dimension.dp8);
                _toolbarTitle_LayoutParams.RightMargin = (int)Resources.GetDimension(Resource.Dimension.dp8);
                _toolbarTitle_LayoutParams.BottomMargin = 0;

                _toolbarTitle_LayoutParams.AddRule(LayoutRules.CenterVertical);
                _toolbarTitle_LayoutParams.RemoveRule(LayoutRules.AlignParentLeft);
                _toolbarTitle_LayoutParams.RemoveRule(LayoutRules.AlignParentBottom);

                _toolbarTitle.LayoutParameters = _toolbarTitle_LayoutParams;
            }
        }

        private void UpdateContinueButtonColor()
        {
            // Enabled uses the accent color and disabled uses the secondary text color, so this
            // must run after Enabled is set.
            var continueButtonColor = _bottomBarRightButton.Enabled ?
                ContextCompat.GetColor(CurrentActivityHelper.CurrentContext, Resource.Color.AccentColor) :
                ContextCompat.GetColor(CurrentActivityHelper.CurrentContext, Resource.Color.SecondaryTextColor);

            _bottomBarRightButton.SetTextColor(new Android.Graphics.Color(continueButtonColor));
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means that all properties changed, so everything is
            // refreshed.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            // Properties not listed here cause no view update.
            switch (e.PropertyName)
            {
                case nameof(BasePairingViewModel.BackButtonVisible):
                case nameof(BasePairingViewModel.ContinueButtonTitle):
                case nameof(BasePairingViewModel.ContinueButtonVisible):
                case nameof(BasePairingViewModel.ContinueButtonEnabled):
                case nameof(BasePairingViewModel.BackButtonTitle):
                    _update_BottomBar();
                    break;
                case nameof(BasePairingViewModel.NavigationTitleAndroid):
                    _update_NavigationTitle();
                    break;
                case nameof(BasePairingViewModel.ShowLoadingIndicator):
                    _update_ProgressBar();
                    break;
            }
        }

        protected override void _update_all()
        {
            _update_BottomBar();
            _update_NavigationTitle();
            _update_ProgressBar();
        }

        private void _update_BottomBar()
        {
            // The whole bar is hidden only when both buttons are hidden; a single hidden button is
            // Invisible, so the other one keeps its position.
            _bottomNavigationFrame.Visibility = (ViewModel.BackButtonVisible || ViewModel.ContinueButtonVisible) ? ViewStates.Visible : ViewStates.Gone;

            _bottomBarLeftButton.Text = ViewModel.BackButtonTitle;
            _bottomBarLeftButton.Visibility = ViewModel.BackButtonVisible ? ViewStates.Visible : ViewStates.Invisible;
            _bottomBarRightButton.Text = ViewModel.ContinueButtonTitle;
            _bottomBarRightButton.Visibility = ViewModel.ContinueButtonVisible ? ViewStates.Visible : ViewStates.Invisible;
            // Set before UpdateContinueButtonColor, which reads Enabled to pick the text color.
            _bottomBarRightButton.Enabled = ViewModel.ContinueButtonEnabled;

            UpdateContinueButtonColor();
        }

        private void _update_NavigationTitle()
        {
            // The same title goes to the activity and to the custom toolbar text view.
            Activity.Title = ViewModel.NavigationTitleAndroid;
            _toolbarTitle.Text = ViewModel.NavigationTitleAndroid;
        }

        private void _update_ProgressBar()
        {
            _horizontalProgressbar.Visibility = ViewModel.ShowLoadingIndicator ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
