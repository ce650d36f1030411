/*
 * Shows a coffee machine's drinks as a paged, horizontally snapping list and opens a settings
 * pop-up for the tapped drink. OnCreateView reads the fabrication number from the arguments and
 * sets up the RecyclerView with the paging layout manager, a page-dot decoration, a custom snap
 * helper and a touch listener, then binds the view model's drinks. View-model property changes run
 * SetActionRequiredViewResources and UpdateContentVisibility, which choose between the loading
 * overlay, the action-required prompt, the not-connected notice and the list. Polling runs between
 * OnResume and OnPause, and Dispose releases the Android view wrappers.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.Droid.Adapters.DeviceSelection;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp;
using Torrito.Appliances.Droid.Services;
using Torrito.Appliances.Droid.Views;
using Torrito.Appliances.Droid.Views.ViewHolders;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using SR = Android.Resource;
using ICoreResource = Torrito.Core.Resources.Resource;


namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.TabFragments
{
    /// <summary>
    ///     Fragment for tab: DrinkList
    /// </summary>
    public class CM7DrinksFragment : BaseGen7000DeviceDetailsFragment<CM7DrinksViewModel>
    {
        /// <summary>
        /// One prompt serves both the OFF state (wake-up) and the safety startup lock (unlock);
        /// SetActionRequiredViewResources swaps its command, texts and image.
        /// </summary>
        private ActionRequiredView _actionRequiredView;
        private FrameLayout _notConnectedView;
        private RelativeLayout _loadingView;

        private ConstraintLayout _drinkListContent;

        private RecyclerView _drinks;
        private DrinksListAdapter _drinksAdapter;

        /// <summary>
        /// Read from the arguments in OnCreateView and passed to every drink pop-up;
        /// HandleDrinkClicked throws if it is blank.
        /// </summary>
        private string _fabricationNumber;
        private CM7MessageHelper _messageHelper;

        /// <summary>
        /// Public parameterless constructor, as Android needs to recreate fragments; it passes the
        /// module's view-model locator service to the base.
        /// </summary>
        public CM7DrinksFragment()
            : base(Application.Base.ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }

        public CM7DrinksFragment(CM7DrinksViewModel viewModel) : base(viewModel)
        {
            // Keeps this fragment instance, and with it the view model, across configuration
            // changes.
            this.RetainInstance = true;
        }

        /// <summary>
        /// Looks up the managed device and stores its fabrication number, device type and protocol
        /// version in the argument bundle; OnCreateView reads back only the fabrication number.
        /// </summary>
        public static CM7DrinksFragment CreateInstance(CM7DrinksViewModel viewModel, string fabricationNumber)
        {
            var deviceProvider =
                Application.Base.GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(fabricationNumber);
            Bundle bundle = new Bundle();

            bundle.PutString("FabricationNumberParameter", fabricationNumber);
            bundle.PutInt("DeviceTypeParameter", (int) deviceProvider?.Device.DeviceIdentification.DeviceType);
            bundle.PutInt("DeviceProtocolTypeParameter", (int) deviceProvider?.Device.DeviceIdentification.ProtocolVersion);



            return new CM7DrinksFragment(viewModel) {Arguments = bundle, RetainInstance = true};
        }

        public override Android.Views.View OnCreateView(
            Android.Views.LayoutInflater inflater,
            Android.Views.ViewGroup container,
            Bundle savedInstanceState)
        {
            // Arguments must already hold a bundle, as CreateInstance provides.
            _fabricationNumber = this.Arguments.GetString("FabricationNumberParameter");

            var view = inflater.Inflate(
                Resource.Layout.devicedetails_cm7_drinklist_fragment,
                container,
                false);

            _drinkListContent = view.FindViewById<ConstraintLayout>(Resource.Id.devicedetails_cm7_drinklist_content);
            _loadingView = view.FindViewById<RelativeLayout>(Resource.Id.base_loading_overlay);
            _loadingView.SetBackgroundColor(new Color(ContextCompat.GetColor(this.Context,
                Resource.Color.AppBackgroundColor)));

            LinearLayout messageContainer =
                view.FindViewById<LinearLayout>(Resource.Id.devicedetails_cm7_drinklist_message_container);
            _messageHelper = new CM7MessageHelper(ViewModel, this.Context, messageContainer);

            _drinks =
                view.FindViewById<RecyclerView>(Resource.Id.
                    devicedetails_cm7_drinklist_drinksrecyclerview);
            // The decoration, the snap helper and the touch listener all cast the layout manager
            // to ViewPagingLayoutManager, so changing it here breaks all three.
            _drinks.SetLayoutManager(new ViewPagingLayoutManager(this.Context));
            _drinks.AddItemDecoration(new PageIndicator(Resources));

            _drinksAdapter = new DrinksListAdapter(this.Activity, this._drinks);

            _drinksAdapter.ItemClick = HandleDrinkClicked;

            SnapHelper snap = new DrinksSnapHelper();
            snap.AttachToRecyclerView(_drinks);

            // The snap helper is attached before the adapter is set; items are assigned below,
            // after both.
            _drinks.SetAdapter(_drinksAdapter);

            _drinks.AddOnItemTouchListener(new InterceptingTouchListener());

            _drinksAdapter.Items = ViewModel.Drinks;

            // Both views must be looked up before the next two calls, which dereference them.
            OnCreateActionRequiredView(view);
            OnCreateNotConnectedView(view);

            SetActionRequiredViewResources();
            UpdateContentVisibility();

            return view;
        }

        /// <summary>
        /// On each move event, asks the paging manager whether it wants the gesture and tells the
        /// parent whether it may intercept; if the manager is not a ViewPagingLayoutManager the
        /// value defaults to true, so the parent is kept from intercepting. It returns false, so
        /// the RecyclerView still handles every event itself.
        /// </summary>
        private class InterceptingTouchListener : Java.Lang.Object, RecyclerView.IOnItemTouchListener
        {
            public bool OnInterceptTouchEvent(RecyclerView rv, MotionEvent e)
            {
                if (e.Action == MotionEventActions.Move)
                {
                    var manager = rv.GetLayoutManager() as ViewPagingLayoutManager;
                    var result = manager?.InterceptTouchEvent ?? true;

                    rv.Parent.RequestDisallowInterceptTouchEvent(result);
                }

                return false;
            }

            public void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
            {
            }

            public void OnTouchEvent(RecyclerView rv, MotionEvent e)
            {
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Polling runs only while the fragment is resumed; OnPause stops it.
            this.ViewModel?.ActivatePolling();
        }

        public override void OnPause()
        {
            base.OnPause();          
            this.ViewModel?.DeactivatePolling();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Runs after base.OnDestroy and releases the view wrappers through Dispose(bool).
            this.Dispose();
        }

        /// <summary>
        /// Ignores items with no view model or that are disabled. Water, tea, Irish coffee and
        /// warming-up/cleaning open the tea pop-up; coffee and milk drinks open the coffee pop-up;
        /// any other drink type does nothing. Both pop-ups get the fabrication number, program id
        /// and program text.
        /// </summary>
        private void HandleDrinkClicked(RecyclerView.ViewHolder obj)
        {
            if (String.IsNullOrWhiteSpace(_fabricationNumber))
            {
                throw new ArgumentException("No fabricationNumber definied", nameof(_fabricationNumber));
            }

            if (obj is DrinkListItemViewHolder viewHolder)
            {
                if (viewHolder.ViewModel == null || !viewHolder.ViewModel.IsEnabled)
                {
                    return;
                }

                var programId = viewHolder.ViewModel.ProgramId;
                var programText = viewHolder.ViewModel.ProgramText;

                switch (viewHolder.ViewModel.Type)
                {
                    case DrinkType.HotColdWater:
                    case DrinkType.TeaXl:
                    case DrinkType.IrishCoffee:
                    case DrinkType.IndividualWarmingUpCleaning:
                        var popUpTea =
                            BaseCM7DrinkPopUpFragment<CM7DrinkPopUpTeaViewModel>
                                .CreateInstance<CM7DrinkPopUpTeaFragment>(
                                    _fabricationNumber, programId, programText);

                        // Shown through the child fragment manager, so the dialog belongs to this
                        // fragment; the tag tells the two pop-up kinds apart.
                        popUpTea.Show(this.ChildFragmentManager, "CM7DrinkPopUpTea");
                        break;
                    case DrinkType.Ristretto:
                    case DrinkType.Espresso:
                    case DrinkType.Coffee:
                    case DrinkType.CoffeeLong:
                    case DrinkType.Cappuccino:
                    case DrinkType.CappuccinoItaliano:
                    case DrinkType.LatteMacchiato:
                    case DrinkType.EspressoMacchiato:
                    case DrinkType.CafeAuLait:
                    case DrinkType.CoffeeLatte:
                    case DrinkType.FlatWhite:
                    case DrinkType.Coffeepot:
                    case DrinkType.CaffeAmericano:
                    case DrinkType.HotMilk:
                    case DrinkType.MilkFroth:
                    case DrinkType.WarmMilk:
                        var popUpCoffee =
                            BaseCM7DrinkPopUpFragment<CM7DrinkPopUpCoffeeViewModel>
                                .CreateInstance<CM7DrinkPopUpCoffeeFragment>(
                                    _fabricationNumber, programId, programText);

                        popUpCoffee.Show(this.ChildFragmentManager, "CM7DrinkPopUpCoffee");
                        break;
                }
            }
        }

        private void OnCreateActionRequiredView(Android.Views.View view)
        {
            _actionRequiredView = view.FindViewById<ActionRequiredView>(
                Resource.Id.devicedetails_cm7_drinklist_emptyview);

        }

        /// <summary>
        /// OFF is checked before the lock, so when both hold, the prompt gets the wake-up command
        /// and texts. In any other state the prompt keeps whatever it held before;
        /// UpdateContentVisibility hides it then.
        /// </summary>
        private void SetActionRequiredViewResources()
        {
            if (this.ViewModel == null || ViewModel.State == StatusEnum.OFF)
            {
                _actionRequiredView.ButtonClickCommand = ViewModel.WakeUpCommand;
                _actionRequiredView.Title = ViewModel.OffTitle;
                _actionRequiredView.ButtonText = ViewModel.OffWakeUpText;
                _actionRequiredView.ImageId = Resource.Drawable.ic_coffee_machine;
            }
            else
            {
                if (ViewModel.SafetyStartupLock)
                {
                    _actionRequiredView.ButtonClickCommand = ViewModel.UnlockCommand;
                    _actionRequiredView.Title = ViewModel.LockedTitle;
                    _actionRequiredView.ButtonText = ViewModel.LockedButtonText;
                    _actionRequiredView.ImageId = Resource.Drawable.ic_locked;
                }
            }
        }

        private void OnCreateNotConnectedView(Android.Views.View view)
        {
            _notConnectedView = view.FindViewById<FrameLayout>(
                Resource.Id.devicedetails_cm7_drinklist_not_connected);

            // Disposing the managed TextView wrapper leaves the Android view itself in the layout.
            using (var notConnected =
                _notConnectedView.FindViewById<Android.Widget.TextView>(
                    Resource.Id.devicedetails_cm7_drinklist_not_connected_text))
            {
                // The message is set only here; later changes to NotConnectedMessage are not
                // picked up by the property handler.
                notConnected.Text = ViewModel.NotConnectedMessage;
            }
        }

        #region Eventhandling _viewModel

        /// <summary>
        /// Lock, loading, state and program id changes rerun both the prompt setup and the
        /// visibility choice; message changes only refresh the message container; other names go
        /// only to the base handler.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case "SafetyStartupLock":
                case "IsDataLoading":
                case "State":
                case "ProgramId":                  
                    SetActionRequiredViewResources();
                    UpdateContentVisibility();
                    break;

                case "Messages":
                    _messageHelper.UpdateMessageContainer();
                    break;
            }
        }

        #endregion

        #region Update methods
        /// <summary>
        /// Left empty, so _update_Device, which calls it, changes nothing on screen.
        /// </summary>
        protected override void _update_all()
        {
        }

        #endregion

        /// <summary>
        /// Precedence is loading, then safety lock, then OFF, then NOT_CONNECTED, then the list.
        /// Example: not loading, lock false, State OFF shows only the action-required prompt; State
        /// NOT_CONNECTED shows only the notice.
        /// </summary>
        private void UpdateContentVisibility()
        {
            if (ViewModel.IsDataLoading)
            {
                _drinkListContent.Visibility = Android.Views.ViewStates.Invisible;
                _actionRequiredView.Visibility = Android.Views.ViewStates.Invisible;
                _notConnectedView.Visibility = Android.Views.ViewStates.Invisible;

                _loadingView.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                _loadingView.Visibility = Android.Views.ViewStates.Invisible;

                // All panes are hidden first so that at most one of them is made visible below.
                _drinkListContent.Visibility = Android.Views.ViewStates.Invisible;
                _actionRequiredView.Visibility = Android.Views.ViewStates.Invisible;
                _notConnectedView.Visibility = Android.Views.ViewStates.Invisible;

                if (ViewModel.SafetyStartupLock)
                {
                    _actionRequiredView.Visibility = Android.Views.ViewStates.Visible;
                    return;
                }

                switch (ViewModel.State)
                {
                    case StatusEnum.OFF:
                        _actionRequiredView.Visibility = Android.Views.ViewStates.Visible;
                        return;

                    case StatusEnum.NOT_CONNECTED:
                        _notConnectedView.Visibility = Android.Views.ViewStates.Visible;
                        return;
                }

                _drinkListContent.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        #region IDisposable
        /// <summary>
        /// ItemClick is cleared before the adapter is disposed so it no longer holds a delegate to
        /// this fragment; each field is set to null so a second call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _drinks?.Dispose();
                _drinks = null;

                if (_drinksAdapter != null)
                {
                    _drinksAdapter.ItemClick = null;
                    _drinksAdapter.Dispose();
                    _drinksAdapter = null;
                }

                _drinkListContent?.Dispose();
                _drinkListContent = null;

                _actionRequiredView?.Dispose();
                _actionRequiredView = null;

                _notConnectedView?.Dispose();
                _notConnectedView = null;

                _loadingView?.Dispose();
                _loadingView = null;

                _messageHelper?.Dispose();
                _messageHelper = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// After scrolling stops, FindSnapView picks the child in the first column and
        /// CalculateDistanceToFinalSnap scrolls by targetView.Left minus SpacingX. Example: Left
        /// 130, SpacingX 20 gives a scroll of 110 pixels, leaving the column at the spacing.
        /// Because FindTargetSnapPosition returns NoPosition, SnapHelper does not turn a fling into
        /// a snap to a computed position; the fling runs normally and the snap follows when
        /// scrolling settles.
        /// </summary>
        private class DrinksSnapHelper : SnapHelper
        {
            public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager,
                View targetView)
            {
                var lm = (ViewPagingLayoutManager) layoutManager;
                return new[] {-(lm.SpacingX - targetView.Left), 0};
            }

            public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY)
            {
                return RecyclerView.NoPosition;
            }

            public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
            {
                var lm = (ViewPagingLayoutManager) layoutManager;
                return lm.DetermineChildOfFirstColumn();
            }

            /// <summary>
            /// Only forwards to the base fling handling.
            /// </summary>
            public override bool OnFling(int velocityX, int velocityY)
            {
                return base.OnFling(velocityX, velocityY);
            }
        }

        protected override void _update_Device()
        {
            _update_all();
        }

        /// <summary>
        /// Visibility refreshes from the base class go through the same pane choice as property
        /// changes.
        /// </summary>
        protected override void _update_Visibility()
        {
            UpdateContentVisibility();
        }

        /// <summary>
        /// Draws one dot per page, centred horizontally near the bottom of the list; the dot for
        /// the current page uses the active colour and the larger stroke width.
        /// </summary>
        private class PageIndicator : RecyclerView.ItemDecoration
        {
            private readonly float IndicatorActiveStrokeWidth;
            private readonly float IndicatorInactiveStrokeWidth;
            private readonly float IndicatorItemPadding;
            private readonly float IndicatorMarginTop;
            private readonly Color Active = new Color(242, 181, 50, 255);
            private readonly Color Inactive = new Color(221, 221, 221, 255);
            private readonly Paint _paint = new Paint();

            /// <summary>
            /// JNI constructor so the runtime can wrap an existing Java instance.
            /// </summary>
            public PageIndicator(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference,
                transfer)
            {
            }

            /// <summary>
            /// With 8 items per page, only items whose index within the page is 6 or 7 get a bottom
            /// offset of margin plus active stroke plus padding, leaving room for the dots.
            /// Example: position 14 gives 14 % 8 = 6, not below 6, so it gets the offset; position
            /// 13 gives 5 and keeps the default offsets.
            /// </summary>
            public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
            {
                int position = parent.GetChildAdapterPosition(view);
                ViewPagingLayoutManager manager = (ViewPagingLayoutManager) parent.GetLayoutManager();
                int itemsPerPage = 8;
                if (position % itemsPerPage < itemsPerPage - 2)
                {
                    base.GetItemOffsets(outRect, view, parent, state);
                    return;
                }

                // Thrown whenever the active width is smaller than the inactive one, because the
                // bottom offset is sized with the active width only.
                if (this.IndicatorActiveStrokeWidth < this.IndicatorInactiveStrokeWidth)
                {
                    throw new InvalidOperationException(
                        "IndicatorActiveStrokeWidth must be greater or equal to IndicatorInactiveStrokeWidth");
                }

                // Left, top and right offsets are taken from the view's own padding.
                outRect.Set(
                    view.PaddingLeft,
                    view.PaddingTop,
                    view.PaddingRight,
                    (int) (this.IndicatorMarginTop + this.IndicatorActiveStrokeWidth + this.IndicatorItemPadding));
            }

            /// <summary>
            /// GetDimension returns the sizes in pixels. With a round cap, each DrawPoint renders
            /// as a filled circle whose diameter is the stroke width.
            /// </summary>
            public PageIndicator(Android.Content.Res.Resources resources) : base()
            {
                this.IndicatorActiveStrokeWidth =
                    resources.GetDimension(Resource.Dimension
                        .devicedetails_cm7_drink_listitem_indicator_activestrokewidth);
                this.IndicatorInactiveStrokeWidth =
                    resources.GetDimension(Resource.Dimension
                        .devicedetails_cm7_drink_listitem_indicator_inactivestrokewidth);
                this.IndicatorItemPadding =
                    resources.GetDimension(Resource.Dimension
                        .devicedetails_cm7_drink_listitem_indicator_padding);
                this.IndicatorMarginTop =
                    resources.GetDimension(Resource.Dimension
                        .devicedetails_cm7_drink_listitem_indicator_margintop);

                _paint.StrokeCap = Paint.Cap.Round;
                _paint.StrokeWidth = this.IndicatorInactiveStrokeWidth;
                _paint.SetStyle(Paint.Style.Stroke);
                _paint.AntiAlias = true;
            }

            /// <summary>
            /// Total width is (pages - 1) * padding + pages * active width, and the start x adds
            /// half an active width because points are drawn at their centres. Example: container
            /// 1000, 3 pages, active 20, padding 10: total 80, start 500 - 40 + 10 = 470, dots at
            /// 470, 500 and 530. The y position sits half a stroke plus the padding above the
            /// manager's BottomMostBottom.
            /// </summary>
            public override void OnDrawOver(Canvas c, RecyclerView parent, RecyclerView.State state)
            {
                base.OnDrawOver(c, parent, state);
                ViewPagingLayoutManager manager = (ViewPagingLayoutManager) parent.GetLayoutManager();
                int itemCount = manager.ItemCount;
                int pageCount = manager.PageCount;
                double currentPage = manager.CurrentPage;

                float indicatorTotalWidth = ((pageCount - 1) * this.IndicatorItemPadding) +
                                            ((pageCount) * this.IndicatorActiveStrokeWidth);

                var containerWidth = parent.Width;

                float indicatorStartX = (containerWidth / 2f - indicatorTotalWidth / 2f) +
                                        (this.IndicatorActiveStrokeWidth / 2.0f);
                float indicatorPosY =
                    ((manager.BottomMostBottom) - (this.IndicatorActiveStrokeWidth / 2.0f)) -
                    this.IndicatorItemPadding;

                float positionY = indicatorPosY;
                float positionX = indicatorStartX;
                // Math.Round uses banker's rounding, so a current page of 1.6 or 1.5 highlights
                // page 2, while 0.5 highlights page 0.
                var currentPageInt = (int) Math.Round(currentPage);

                for (int i = 0; i < pageCount; i++)
                {
                    // Colour and width are set for every dot because the single Paint is shared
                    // across dots and frames.
                    this._paint.Color = i == currentPageInt ? Active : Inactive;
                    this._paint.StrokeWidth = i == currentPageInt
                        ? this.IndicatorActiveStrokeWidth
                        : this.IndicatorInactiveStrokeWidth;

                    c.DrawPoint(positionX, indicatorPosY, _paint);

                    // The step is always the active width plus padding, so dot spacing does not
                    // change when the current page moves.
                    positionX += this.IndicatorItemPadding + this.IndicatorActiveStrokeWidth;
                }
            }
        }
    }
}
