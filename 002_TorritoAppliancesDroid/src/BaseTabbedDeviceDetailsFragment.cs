/*
 * Spreads a device detail screen across tabs in a ViewPager. OnCreate resolves the view model from
 * the fragment arguments as the single-page base does, then loads the device on every call;
 * OnCreateView inflates the tab bar layout, attaches the subclass's pager adapter and links the
 * TabLayout to the pager. Selecting a tab marks only the matching entry of TabViewModelList as
 * selected, so tab positions must match list indices. Polling starts in OnResume and stops in
 * OnDestroy, which also unhooks the tab handler and disposes the adapter, tabs and pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Appliances.ViewModels;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Droid
{
    public abstract class BaseTabbedDeviceDetailsFragment<TViewModel> : BaseFragment<TViewModel>, IDeviceDetailsView where TViewModel : BaseDeviceDetailsViewModel
    {
        private ViewPager _viewPager;
        /// <summary>
        /// Assigned in OnCreateView and set to null in Dispose, so it is null before the view
        /// exists and after destruction.
        /// </summary>
        public TabLayout TabLayout;
        private BaseTabViewPagerAdapter _viewPagerAdapter;

        public string FabricationNumber { get; protected set; }

        /// <summary>
        /// Entry i must describe the tab at position i, because TabLayout_TabSelected and
        /// CreateTabViewModelsDictionary both map positions to this list by index.
        /// </summary>
        protected abstract IList<ITabViewModel> TabViewModelList { get; }

        /// <summary>
        /// Called on each OnCreateView; the returned adapter is disposed by this fragment.
        /// </summary>
        protected abstract BaseTabViewPagerAdapter CreateViewPagerAdapter();

        protected BaseTabbedDeviceDetailsFragment(IViewModelLocatorService viewModelLocator) : base(viewModelLocator)
        {
        }

        protected BaseTabbedDeviceDetailsFragment(TViewModel viewModel) : base(viewModel)
        {
        }

        protected BaseTabbedDeviceDetailsFragment() : base(default(TViewModel))
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (string.IsNullOrWhiteSpace(FabricationNumber))
            {
                FabricationNumber = Arguments.GetString("FabricationNumberParameter");
                var deviceType = (DeviceTypeEnum)Arguments.GetInt("DeviceTypeParameter");
                var fabricationType = (ProtocolVersionEnum)Arguments.GetInt("DeviceProtocolTypeParameter");
                var targetState = (TargetState)Arguments.GetInt("TargetState");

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

            // Unlike the single-page base, the device is loaded on every OnCreate, even when the
            // view model already holds one.
            ViewModel.LoadDevice(FabricationNumber);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.base_devicedetails_gen7000_tabbar_fragment, container, false);

            _viewPager = view.FindViewById<ViewPager>(Resource.Id.base_devicedetails_gen7000_tabbar_viewpager);

            TabLayout = view.FindViewById<TabLayout>(Resource.Id.base_devicedetails_gen7000_tabbar);
            TabLayout.TabSelected += TabLayout_TabSelected;

            _viewPagerAdapter = CreateViewPagerAdapter();
            _viewPager.Adapter = _viewPagerAdapter;
            // SetupWithViewPager builds the tabs from the pager's adapter, so the adapter is
            // assigned first.
            TabLayout.SetupWithViewPager(_viewPager);

            return view;
        }

        /// <summary>
        /// Example with three tab view models and position 1 selected: entry 1 gets IsTabSelected
        /// true, entries 0 and 2 get false.
        /// </summary>
        public virtual void TabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            var selectedTabViewModel = TabViewModelList[e.Tab.Position];
            foreach (var item in TabViewModelList)
            {
                item.IsTabSelected = selectedTabViewModel == item;
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            var viewModel = ViewModel as BaseDeviceDetailsViewModel;
            viewModel?.ActivatePolling();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Unhooked here, before Dispose(true) below sets TabLayout to null.
            TabLayout.TabSelected -= TabLayout_TabSelected;

            var viewModel = ViewModel as BaseDeviceDetailsViewModel;
            viewModel?.DeactivatePolling();

            Dispose(true);
        }

        /// <summary>
        /// Keys run from 0 to Count-1 in list order; a null or empty TabViewModelList yields an
        /// empty dictionary.
        /// </summary>
        protected IDictionary<int, ITabViewModel> CreateTabViewModelsDictionary()
        {
            var dictionary = new Dictionary<int, ITabViewModel>();

            if (TabViewModelList?.Any() == true)
            {
                for (int i = 0; i < TabViewModelList.Count; i++)
                {
                    dictionary.Add(i, TabViewModelList[i]);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Empty overrides, so view model property changes trigger no update at this level.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }

        /// <summary>
        /// Tabs are disposed one by one before the TabLayout itself, and each reference is set to
        /// null, so a second call finds nothing to dispose and the tab loop runs zero times.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _viewPagerAdapter?.Dispose();
                _viewPagerAdapter = null;

                var childTabCount = TabLayout?.TabCount ?? 0;
                for (int i = 0; i < childTabCount; i++)
                {
                    var tab = TabLayout.GetTabAt(i);
                    tab.Dispose();
                }

                TabLayout?.Dispose();
                TabLayout = null;

                _viewPager?.Dispose();
                _viewPager = null;
            }

            base.Dispose(disposing);
        }

    }
}
