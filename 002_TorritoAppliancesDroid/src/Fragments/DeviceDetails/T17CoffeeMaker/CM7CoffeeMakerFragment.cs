/*
 * Shows a coffee maker's tabbed detail screen, with a custom header for each tab view model and a
 * settings action in the toolbar. The tab headers are built once the base view exists. The drinks
 * tab's header image is kept, and its visibility and drawable are refreshed on resume, on a tab
 * change, and when the view model's State or MobileControlActive changes. The settings action
 * loads a push configuration for FabricationNumber asynchronously and opens the device settings on
 * the UI thread once it arrives.
 */
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker;
using Java.Lang;
using System.Collections.Generic;
using System.Linq;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using System.Threading.Tasks;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Model.Model.Push;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker
{
    public class CM7CoffeeMakerFragment : BaseTabbedDeviceDetailsFragment<CM7CoffeeMakerViewModel>
    {
	    /// <summary>
	    /// Image on the header of the tab whose view model is a CM7DrinksViewModel; it stays null
	    /// if there is no such tab, and UpdateDrinksIcon then does nothing.
	    /// </summary>
	    private ImageView _drinksStatusImage;

		protected override IList<ITabViewModel> TabViewModelList => ViewModel.TabViewModels;

		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			HasOptionsMenu = true;
        }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			SetupTabIcons(inflater);
			return view;
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.device_details_menu, menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
                case var id when id == Resource.Id.device_details_toolbar_settings:
					// Set to true before the request and back to false in ShowSettings.
					ViewModel.IsDataLoading = true;
					// The continuation runs on the captured synchronization context, so
					// ShowSettings can update the view model and open UI.
					ViewModel.GetPushConfigurationAsync(FabricationNumber)
						.ContinueWith(ShowSettings, TaskScheduler.FromCurrentSynchronizationContext());
					return true;
				default:
					return base.OnOptionsItemSelected(item);
			}
		}

		protected override BaseTabViewPagerAdapter CreateViewPagerAdapter()
		{
			return new CM7CoffeeMakerViewPagerAdapter(ChildFragmentManager, FabricationNumber)
			{
				TabViewModels = CreateTabViewModelsDictionary()
			};
		}

	    public override void OnResume()
	    {
	        base.OnResume();
	        // Reloads the device each time the screen comes back to the foreground, then refreshes
	        // the icon from the view model's current values.
	        ViewModel?.LoadDevice(FabricationNumber);
	        ViewModel?.TrackScreen();
	        UpdateDrinksIcon();
	    }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.ViewModel_PropertyChanged(sender, e);

        	switch (e.PropertyName)
        	{
				case nameof(CM7CoffeeMakerViewModel.State):
				case nameof(CM7CoffeeMakerViewModel.MobileControlActive):
					UpdateDrinksIcon();
	        		break;
			}
		}

		public override void TabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
		{
			base.TabLayout_TabSelected(sender, e);
			UpdateDrinksIcon();
    	}

		private void ShowSettings(Task<PushConfigurationDevice> task)
		{
			ViewModel.IsDataLoading = false;
			GlobalAppContext.Instance.AppCallbackService.ShowDeviceSettings(this, ViewModel.Device, task.Result, false);
    	}

		private void SetupTabIcons(LayoutInflater inflater)
		{
			// One custom header per tab; index i also indexes ViewModel.TabViewModels, so the tabs
			// and the view models must be in the same order.
			for (int i = 0; i < TabLayout.TabCount; i++)
			{
				var tab = TabLayout.GetTabAt(i);
				tab.SetCustomView(GetTabView(i, inflater));
			}
		}

		private View GetTabView(int position, LayoutInflater inflater)
		{
			var view = inflater.Inflate(Resource.Layout.cm7_custom_tab, null);
			// The using block releases only the managed TextView wrapper after the text is set;
			// the view itself stays in the inflated layout.
			using (var textView = view.FindViewById<TextView>(Resource.Id.cm7_tab_title))
			{
				var viewModel = ViewModel.TabViewModels[position];
				textView.Text = viewModel.TabTitle.ToUpper();

				if (viewModel is CM7DrinksViewModel)
				{
					_drinksStatusImage = view.FindViewById<ImageView>(Resource.Id.cm7_tab_image);
				}
			}

			return view;
		}

        private void UpdateDrinksIcon()
        {
            if (_drinksStatusImage != null)
            {
                // Example: with State neither Off nor 0xff and MobileControlActive true, the image
                // is Visible. If any of the three checks fails it is Invisible, which still keeps
                // its layout space.
                var showIndicator = ViewModel.State != (Core.Model.Enums.StatusEnum)Core.Model.Constants.Status.Off && (long)ViewModel.State != 0xff && ViewModel.MobileControlActive;

                _drinksStatusImage.Visibility = showIndicator ? ViewStates.Visible : ViewStates.Invisible;

                // The coloured drawable is used only while the first tab view model reports
                // IsTabSelected; otherwise the grey one is used.
                var drawable = ViewModel.TabViewModels.FirstOrDefault().IsTabSelected ? Resource.Drawable.ic_mobile_start : Resource.Drawable.ic_mobile_start_grey;
                _drinksStatusImage.SetImageResource(drawable);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Set to null after disposal so a later UpdateDrinksIcon call skips the disposed
                // image.
                _drinksStatusImage?.Dispose();
                _drinksStatusImage = null;
            }
        }
    }
}
