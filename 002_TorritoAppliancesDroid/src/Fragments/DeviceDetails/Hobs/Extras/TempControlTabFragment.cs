/*
 * Shows a two-tab screen with a toolbar, a search action and a floating add button, with
 * recommended items on the first tab and custom items on the second. CreateInstance puts the view
 * model into ViewModelCache and passes only its cache id in the fragment arguments. OnCreateView
 * builds the tabs and a ViewPager and links them both ways, so tapping a tab moves the pager and
 * swiping the pager moves the tab indicator. Search text goes to both tab fragments exposed by
 * TempControlPagerAdapter, and SearchFocusChanged closes the search when its field loses focus.
 * TempControlViewHolder caches the views of one list row.
 */
using Android.AccessibilityServices;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.Opengl;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.Enums;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.ExtrasSelection;
using Torrito.Appliances.Services;
using Torrito.Appliances.Services.Logging;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Appliances.ViewModels.TempControl.TempControlDetails;
using Torrito.Core.Messaging;
using System.ComponentModel;
using static Android.Support.Design.Widget.TabLayout;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
    /// <summary>
    /// Focus listener for the search query field that calls back into the owning fragment to clear,
    /// collapse and hide the search.
    /// </summary>
    public class SearchFocusChanged : Java.Lang.Object, View.IOnFocusChangeListener
    {
        private TempControlTabFragment _tempControlTabFragment;

        public SearchFocusChanged(TempControlTabFragment tempControlTabFragment)
        {
            _tempControlTabFragment = tempControlTabFragment;
        }

        public void OnFocusChange(View v, bool hasFocus)
        {
            // Only losing focus has an effect; gaining focus leaves the search as it is.
            if (!hasFocus)
            {
                _tempControlTabFragment.CloseSearchView();
            }
        }
    }

    public class TempControlTabFragment : BaseFragment<TempControlViewViewModel>
    {

        #region Constants

        /// <summary>
        /// Fixed cache key for the view model, and also the value written into the arguments
        /// bundle, so every instance uses the same id.
        /// </summary>
        private const string ViewModelBundleId = "TempControlViewModelId";

        private const string TempControlHelpTag = "TempControlHelp";
        /// <summary>
        /// Bundle key whose value is ViewModelBundleId, not the view model itself.
        /// </summary>
        public static string ViewModelBundleKey = "ViewModel";

        #endregion

        #region Properties

        /// <summary>
        /// Search menu item, set only after the user selects it in OnOptionsItemSelected;
        /// CloseSearchView collapses it only when it has been set.
        /// </summary>
        private IMenuItem _searchItem;

        private ViewPager _viewPager;

        /// <summary>
        /// Action view of the search menu item, assigned in OnCreateOptionsMenu and null until the
        /// menu has been created.
        /// </summary>
        private Android.Support.V7.Widget.SearchView _searchView;

        private Android.Support.V7.Widget.Toolbar _toolbar;

        /// <summary>
        /// Add button; it is hidden while the first tab is shown and shown on any other tab.
        /// </summary>
        private FloatingActionButton _listFloatingActionButton;
        #endregion

        #region Constructor

        /// <summary>
        /// The view model is cached and only its id goes into the Bundle; RetainInstance keeps this
        /// fragment object across configuration changes.
        /// </summary>
        public static TempControlTabFragment CreateInstance(TempControlViewViewModel viewModel)
        {
            ViewModelCache.Instance.Put(viewModel, ViewModelBundleId);

            var bundle = new Bundle();
            bundle.PutString(ViewModelBundleKey, ViewModelBundleId);

            var fragment = new TempControlTabFragment
            {
                Arguments = bundle,
                RetainInstance = true,
            };

            return fragment;
        }

        /// <summary>
        /// Private, so instances are created only through CreateInstance; the base class gets a
        /// ViewModelLocatorService.
        /// </summary>
        private TempControlTabFragment() : base(new ViewModelLocatorService())
        {
            
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without HasOptionsMenu, Android would not call OnCreateOptionsMenu or
            // OnOptionsItemSelected on this fragment.
            HasOptionsMenu = true;
        }
        #endregion

        #region Override Methods
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.temp_control_fragment, container, false);

            _toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.temp_control_toolbar);
            // The view model must already be available here, because its title text is read while
            // the view is built.
            _toolbar.Title = ViewModel.TempControlTitleText;
            ((AppCompatActivity) Activity).SetSupportActionBar(_toolbar);
            
            // Setting the back arrow is best effort: any exception while loading the drawable is
            // swallowed, and the toolbar keeps whatever navigation icon it already had.
            try
            {
                _toolbar.NavigationIcon = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
            }
            catch (System.Exception)
            {
            }

            _listFloatingActionButton = view.FindViewById<FloatingActionButton>(Resource.Id.temp_control_add_button);
            // Hidden from the start because the pager opens at position 0, the recommended tab,
            // which has no add action.
            _listFloatingActionButton.Hide();

            TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.temp_control_tab_layout);
            // Tab order sets the positions: 0 is recommended and 1 is custom.
            // TabLayout_TabSelected and the add button depend on this order.
            tabLayout.AddTab(tabLayout.NewTab().SetText(base.ViewModel.TempControlRecommendedTabText));
            tabLayout.AddTab(tabLayout.NewTab().SetText(base.ViewModel.TempControlCustomTabText));
            tabLayout.TabGravity = TabLayout.GravityFill;

            _viewPager = view.FindViewById<ViewPager>(Resource.Id.temp_control_pager);
            
            // Pages are created through ChildFragmentManager, so they are children of this
            // fragment; the page count equals the tab count, which is two.
            var adapter = new TempControlPagerAdapter(ChildFragmentManager, tabLayout.TabCount);

            _viewPager.Adapter = adapter;
            // This listener moves the tab indicator when the pager is swiped; TabSelected below
            // handles the reverse direction.
            _viewPager.AddOnPageChangeListener(new TabLayoutOnPageChangeListener(tabLayout));
            tabLayout.TabSelected += TabLayout_TabSelected;

            return view;
        }

        protected override void SubscribeCallbacks()
        {
            base.SubscribeCallbacks();
            // Paired with the removal in UnSubscribeCallbacks, so each subscribe and unsubscribe
            // cycle leaves at most one Click handler attached.
            _listFloatingActionButton.Click += _listFloatingActionButton_Click;
        }

        protected override void UnSubscribeCallbacks()
        {
            base.UnSubscribeCallbacks();
            _listFloatingActionButton.Click -= _listFloatingActionButton_Click;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.temp_control_menu, menu);

            IMenuItem helpItem = menu.FindItem(Resource.Id.menu_tempcontrol_help);
            var iconColor = ContextCompat.GetColor(Activity, Resource.Color.AccentColor);
            // Tints the help icon with the accent colour using a multiply filter.
            helpItem.Icon.SetColorFilter(new Android.Graphics.Color(iconColor), PorterDuff.Mode.Multiply);

            IMenuItem searchItem = menu.FindItem(Resource.Id.menu_tempcontrol_search);

            // If the menu item yields no action view, the search handlers below are not attached,
            // and _searchView stays null.
            _searchView = (Android.Support.V7.Widget.SearchView)MenuItemCompat.GetActionView(searchItem);
            
            if(_searchView != null)
            {
                _searchView.QueryTextChange += SView_QueryTextChange;
                _searchView.SetOnQueryTextFocusChangeListener(new SearchFocusChanged(this));

                
            }

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Detaches the handlers added in OnCreateOptionsMenu; this is skipped when no search
            // view was ever created.
            if (_searchView != null)
            {
                _searchView.QueryTextChange -= SView_QueryTextChange;
                _searchView.SetOnQueryTextFocusChangeListener(null);
            }
        }


        #endregion

        #region Private Methods

        private void TabLayout_TabSelected(object sender, TabSelectedEventArgs e)
        {
            // Keeps the pager in step with a tab the user taps.
            _viewPager.CurrentItem = e.Tab.Position;

            // Position 0 is the recommended tab, where nothing can be added, so the button is
            // hidden there.
            if (e.Tab.Position == 0)
            {
                _listFloatingActionButton.Hide();
            }
            else
            {
                _listFloatingActionButton.Show();
            }
        }

        /// <summary>
        /// Opens the add dialog of the custom tab page, passing null as its argument.
        /// </summary>
        private void _listFloatingActionButton_Click(object sender, System.EventArgs e)
        {
            if (_viewPager?.Adapter != null)
            {
                if (_viewPager?.Adapter is TempControlPagerAdapter adapter)
                {
                    adapter.CustomTab.OpenAddTempControlDialog(null);
                }
            }
        }

        /// <summary>
        /// For each tab fragment that exists, applies the new text as its filter and takes pager
        /// child 0 or 1 as that page's view. It then hides both list headers while the query is
        /// non-empty and shows them again when it is empty. For example, typing "st" hides the
        /// headers, and deleting back to "" shows them.
        /// </summary>
        private void SView_QueryTextChange(object sender, Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            // Blank placeholder views: a new View has no id, so if a tab fragment is missing, the
            // header lookup below returns null and header visibility is left unchanged.
            var recommendationsView = new View(Activity);
            var customView = new View(Activity);

            if(_viewPager?.Adapter != null)
            {
                if(_viewPager?.Adapter is TempControlPagerAdapter adapter)
                {
                    if(adapter.RecommendationTab != null)
                    {
                        adapter.RecommendationTab.SetFilter(e.NewText);
                        // Child index 0 is taken as the recommended page's view; GetChildAt can
                        // return null, which the check below handles.
                        recommendationsView = _viewPager.GetChildAt(0);
                    }

                    if(adapter.CustomTab != null)
                    {
                        adapter.CustomTab.SetFilter(e.NewText);
                        customView = _viewPager.GetChildAt(1);
                    }
                }
            }

            // Headers change only when both page views exist and the device size factor is not
            // SizeFactor0; on SizeFactor0 devices only the filtering takes place.
            if(recommendationsView != null && customView != null && LayoutHelper.DeviceSizeFactor != SizeFactorEnum.SizeFactor0)
            {
                FrameLayout header = recommendationsView.FindViewById<FrameLayout>(Resource.Id.temp_control_header_layout);
                FrameLayout headerCustom = customView.FindViewById<FrameLayout>(Resource.Id.temp_control_header_layout);

                if(header != null && headerCustom != null)
                {
                    // Any text at all, even a single space, counts as an active search and hides
                    // the headers.
                    if (e.NewText != string.Empty)
                    {
                        header.Visibility = ViewStates.Gone;
                        headerCustom.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        header.Visibility = ViewStates.Visible;
                        headerCustom.Visibility = ViewStates.Visible;
                    }
                }
                
            }

        }

        /// <summary>
        /// Help clears the search before the help opens; Home routes to the activity's back
        /// handling; selecting search only records the item for a later collapse. Every case still
        /// falls through to the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_tempcontrol_help)
            {
                CloseSearchView();

                OpenTempControlHelp();
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                Activity.OnBackPressed();
            }else if(item.ItemId == Resource.Id.menu_tempcontrol_search)
            {
                _searchItem = item;
            }
            return base.OnOptionsItemSelected(item);
        }

        void OpenTempControlHelp()
        {
            // Help is shown by the host activity, which is cast here to TempControlPopup.
            var popup = Activity as TempControlPopup;

            popup.ShowTempControlHelp();
        }

        //To workdaround a bug where after opening the search view and closing it again,
        //together with opening a different viewpager page results in empty space, due to the hidden textfield being visible again 
        public void CloseSearchView()
        {
            // Passing false clears the text without submitting it as a query.
            _searchView.SetQuery(string.Empty,false);
            _searchView.Iconified = true;
            _searchView.ClearFocus();
            _searchView.Iconified = true;

            // Collapses the action view only if the search item was selected earlier.
            if (_searchItem != null)
                _searchItem.CollapseActionView();

            var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)Context.GetSystemService(Android.Content.Context.InputMethodService);
            // Uses the window token of this fragment's root view, so the fragment's view must
            // still exist when this is called.
            inputMethodManager.HideSoftInputFromWindow(View.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
           
        }
        #endregion

        #region PropertyChanged

        /// <summary>
        /// This screen does not react to view-model property changes; its tab pages handle their
        /// own data.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e){

        }

        protected override void _update_all()
        {
            
        }

        #endregion
    }

    /// <summary>
    /// Holds one list row, with all child views looked up once in the constructor so that binding
    /// does not repeat FindViewById calls.
    /// </summary>
    public class TempControlViewHolder : RecyclerView.ViewHolder
    {
        #region Properties
        private TextView _titleTextView;
        private TextView _alarmTextView;

        private ImageView _levelImageView;

        private LinearLayout _startTimerLinearLayout;

        private ImageView _overflowImageView;

        public string TitleTextFieldValue
        {
            get { return _titleTextView.Text; }
            set { _titleTextView.Text = value; }
        }

        public string AlarmTextFieldValue
        {
            get { return _alarmTextView.Text; }
            set { _alarmTextView.Text = value; }
        }
        #endregion

        public ImageView LevelImageView
        {
            get
            {
                return _levelImageView;
            }
            set
            {
                _levelImageView = value;
            }
        }

        public LinearLayout StartTimerLinearLayout
        {
            get
            {
                return _startTimerLinearLayout;
            }
            set
            {
                _startTimerLinearLayout = value;
            }
        }

        public ImageView OverflowImageView
        {
            get
            {
                return _overflowImageView;
            }
            set
            {
                _overflowImageView = value;
            }
        }

        /// <summary>The overflow button's Click handler of the last bind.</summary>
        public System.EventHandler OverflowClickHandler { get; set; }

        /// <summary>
        /// Write-only. Stages One, Two and Three set level icons 1, 2 and 3; any other value leaves
        /// the current image. Drawables are loaded through CurrentActivityHelper.CurrentContext,
        /// not the row's own context.
        /// </summary>
        public TempControlRecommendationItemViewModel.CookingStage CurrentCookingStage
        {
            set
            {
                // Rows whose layout has no level icon ignore the stage.
                if (_levelImageView == null)
                {
                    return;
                }

                switch (value)
                {
                    case TempControlRecommendationItemViewModel.CookingStage.One:
                        _levelImageView.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(CurrentActivityHelper.CurrentContext, Resource.Drawable.ic_tempcontrol_level_1));
                        break;
                    case TempControlRecommendationItemViewModel.CookingStage.Two:
                        _levelImageView.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(CurrentActivityHelper.CurrentContext, Resource.Drawable.ic_tempcontrol_level_2));
                        break;
                    case TempControlRecommendationItemViewModel.CookingStage.Three:
                        _levelImageView.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(CurrentActivityHelper.CurrentContext, Resource.Drawable.ic_tempcontrol_level_3));
                        break;
                }
            }
        }

        /// <summary>
        /// Each lookup gives null if the inflated row layout lacks that id.
        /// </summary>
        public TempControlViewHolder(View itemView) : base(itemView)
        {
            // Locate and cache view references:
            _startTimerLinearLayout = itemView.FindViewById<LinearLayout>(Resource.Id.temp_control_item_start_timer_container);
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.temp_control_item_title);
            _alarmTextView = itemView.FindViewById<TextView>(Resource.Id.temp_control_item_timer_text);
            _levelImageView = itemView.FindViewById<ImageView>(Resource.Id.temp_control_item_level_icon);
            _overflowImageView = itemView.FindViewById<ImageView>(Resource.Id.temp_control_item_overflow);
        }
    }
}
