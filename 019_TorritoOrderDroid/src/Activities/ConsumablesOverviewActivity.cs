/*
 * Hosts the consumables overview list inside a drawer activity and lets list code push detail
 * fragments on top of it. OnCreate prepares the base activity and layout and sets a localized
 * title. HandleFragment then places a list fragment into the content frame under ListFragmentTag,
 * unless the fragment manager already holds one, as it does after a recreation. A new list
 * fragment gets a view model that CreateViewModel builds from services on the GlobalAppContext
 * singleton. NavigateToDetailFragment adds detail fragments over the list and puts each on the
 * back stack.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Order.Droid.Fragments;
using Torrito.Order.Services;
using Torrito.Order.ViewModels.Consumables;

namespace Torrito.Order.Droid.Activities
{
    [Activity(Label = "ConsumablesOverviewActivity")]
    public class ConsumablesOverviewActivity : BaseDrawerActivity<ShellViewModel>, IDetailsNavigator
    {

        /// <summary>
        /// Tag used to look up and add the list fragment; HandleFragment, GetListFragment and
        /// NavigateToDetailFragment all use it, so changing it changes how an existing list is
        /// found after recreation.
        /// </summary>
        public const string ListFragmentTag = "ConsumablesOverviewList";

        /// <summary>
        /// Each activity instance creates its own OrderViewModelLocator and hands it to the drawer
        /// base class as its IViewModelLocatorService.
        /// </summary>
        public ConsumablesOverviewActivity() : base(new OrderViewModelLocator() as IViewModelLocatorService)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // base.OnCreate runs first so the fragment manager and any saved fragments are
            // restored; the title is set after the layout setup, and the list fragment is placed
            // last.
            SetUpDefaultLayout();
            SupportActionBar.Title = "APP__STOCK_HEADER_STOCK__INFO".Localize();
            HandleFragment();
        }

        private void HandleFragment()
        {
            // After a configuration change the fragment manager restores the tagged list fragment
            // by itself, so a fragment is added only when the lookup finds none;
            // savedInstanceState is not read here.
            if (SupportFragmentManager.FindFragmentByTag(ListFragmentTag) == null)
            {
                var fragment = GetListFragment();

                // Replace removes whatever sits in the content frame and adds the list under
                // ListFragmentTag; Commit is applied later, asynchronously, on the main thread.
                if (fragment != null)
                    SupportFragmentManager.BeginTransaction()
                        .Replace(Resource.Id.base_act_contentframe, fragment, ListFragmentTag)
					.Commit();
			}
		}

        /// <summary>
        /// Gets a list fragment instance. This is either the last used list fragment (e.g. for state preservation)
        /// or a new one.
        /// </summary>
        private Android.Support.V4.App.Fragment GetListFragment ()
		{
			// A fragment found under the tag is removed from the manager before it is returned.
			// ExecutePendingTransactions applies that removal at once, so the caller can add the
			// same instance again without the manager still holding it.
			var result = SupportFragmentManager.FindFragmentByTag (ListFragmentTag);
			if (result == null) {
				// CreateViewModel runs only on this path, so a reused fragment is returned without
				// a new view model.
				result = ConsumablesOverviewFragment. CreateInstance (CreateViewModel ());
			} else {
				SupportFragmentManager.BeginTransaction ().Remove (result).Commit ();
				SupportFragmentManager.ExecutePendingTransactions ();
			}
			return result;
		}


        public void GoToDetails(DeviceTypeEnum deviceType, string fabricationNumber, TargetState targetState, View transitionElement = null)
        {
        }

        public void NavigateToDetailFragment (Android.Support.V4.App.Fragment detailsFragment, bool useTag = true)
        {
            int contentFrame = Resource.Id.base_act_contentframe;
			if (detailsFragment != null)
			{
                // Add keeps the list fragment underneath, and AddToBackStack(null) lets the back
                // button remove the detail fragment and show the list again; a null
                // detailsFragment does nothing. With useTag the detail fragment is also registered
                // under ListFragmentTag, so later lookups by that tag can find it instead of the
                // list.
                if (useTag)
                    SupportFragmentManager.BeginTransaction().Add(contentFrame, detailsFragment, ListFragmentTag).AddToBackStack (null).Commit();
                else
                    SupportFragmentManager.BeginTransaction().Add(contentFrame, detailsFragment).AddToBackStack (null).Commit();
            }
		}

        private ConsumablesOverviewViewModel CreateViewModel()
        {
        	// Each call builds a fresh view model: a ConsumableProviderService wrapping the shared
        	// RestClient, plus the shop service, country details repository, session store and
        	// telemetry service taken from the GlobalAppContext singleton.
        	var client = GlobalAppContext.Instance.RestClient;
            return new ConsumablesOverviewViewModel(new ConsumableProviderService(client),
                                                    GlobalAppContext.Instance.ShopService,
                                                    GlobalAppContext.Instance.CountryDetailsRepository,
			                                        GlobalAppContext.Instance.SessionStore,
													GlobalAppContext.Instance.TelemetryService);
        }
    }
}
