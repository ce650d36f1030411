/*
 * Lists bean items from the view model in a recycler view, with one column on phones and two on
 * tablets. An item decorator applies spacing between items, and the view model's messages appear
 * in a message container. The base content-loading fragment drives setup through CreateAdapter,
 * CreateLayoutManager and SetupViews. This class supplies an adapter bound to ViewModel.Content
 * and a layout manager matching the column count. Property-changed notifications swap the list
 * when Content is replaced and refresh the messages when Messages changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.Droid.Decorators;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.TabFragments
{
    public class CM7BeansFragment : BaseContentLoadingFragment<BeansListItemViewModel, CM7BeansViewModel>
    {
        private CM7MessageHelper _messageHelper;
        private RecyclerView.LayoutManager _layoutManager;

        protected override int LayoutId => Resource.Layout.devicedetails_cm7_beans_fragment;

        /// <summary>
        /// The same count feeds both the layout manager and the decorator, so the spacing matches
        /// the grid.
        /// </summary>
        private int Columns => LayoutHelper.IsTablet ? 2 : 1;

        public static CM7BeansFragment CreateInstance(CM7BeansViewModel viewModel)
        {
            var fragment = new CM7BeansFragment(viewModel);
            return fragment;
        }

        public CM7BeansFragment(CM7BeansViewModel viewModel) : base(viewModel)
        {
            // RetainInstance keeps this instance and its view model across configuration changes.
            this.RetainInstance = true;
        }

        #region -- Constructors --

        public CM7BeansFragment()
        {
        }

        /// <summary>
        /// This constructor lets the runtime wrap an existing Java-side instance.
        /// </summary>
        public CM7BeansFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override BaseItemClickRecyclerViewAdapter<BeansListItemViewModel, ObservableRangeCollection<BeansListItemViewModel>> CreateAdapter()
        {
            // Items is bound to the Content collection present when the adapter is created; a
            // later replacement of Content goes through HandleContentSwap in
            // ViewModel_PropertyChanged.
            return new BeansListAdapter(this.Context, this.ContentView) { Items = this.ViewModel.Content };
        }

        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected override RecyclerView.LayoutManager CreateLayoutManager()
        {
            // Any count other than 1 gets a grid with that many spans; 1 gets a plain vertical
            // list.
            if (Columns != 1)
            {
                return new GridLayoutManager(this.Context, Columns);
            }

            return new LinearLayoutManager(this.Context);
        }

        protected override void SetupViews(View root, Bundle savedInstanceState)
        {
            base.SetupViews(root, savedInstanceState);
            
            // GetDimension returns pixels as a float and the cast truncates, e.g. 12.75 becomes
            // 12.
            var verticalSpacingPixels = (int)this.Resources.GetDimension(Resource.Dimension.devicedetails_cm7_listitem_vertical_spacing);
            var horizontalSpacingPixels = (int)this.Resources.GetDimension(Resource.Dimension.devicedetails_cm7_listitem_horizontal_spacing);

            this.ContentView.AddItemDecoration(new BeansListItemDecorator(this.Columns, horizontalSpacingPixels, verticalSpacingPixels));

            var messageContainer = root.FindViewById<LinearLayout>(Resource.Id.devicedetails_cm7_beans_message_container);
            // The helper is created here because the message container exists only after the
            // layout has been inflated.
            _messageHelper = new CM7MessageHelper(this.ViewModel, this.Context, messageContainer);

            // The container is filled at setup only when messages exist; a null Messages counts as
            // empty.
            if (ViewModel.Messages?.Any() == true)
            {
                _messageHelper.UpdateMessageContainer();
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ViewModel.Content):
                    this.HandleContentSwap();
                    break;
                case nameof(ViewModel.Messages):
                    // Relies on SetupViews having created _messageHelper before Messages changes.
                    _messageHelper.UpdateMessageContainer();
                    break;

            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _layoutManager?.Dispose();
                _layoutManager = null;
                // The message helper is disposed only on explicit disposal, after the base
                // cleanup.
                _messageHelper?.Dispose();
                _messageHelper = null;
            }
        }

        protected override void OnContentItemClicked(RecyclerView.ViewHolder viewHolder)
         {
            base.OnContentItemClicked(viewHolder);
        }
    }
}
