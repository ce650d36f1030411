/*
 * Hosts the foreign order list in a drawer activity and follows the same steps as the consumables
 * overview activity. OnCreate sets up the layout and a localized title. HandleFragment then puts a
 * ForeignOrderFragment into the content frame under ListFragmentTag, unless one is already
 * present. NavigateToDetailFragment adds detail fragments over the list and puts each on the back
 * stack.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;

using Torrito.Application.Base;
using Torrito.Application.Base.Models;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Core.Model.Enums;
using Torrito.Order.Droid.Fragments;
using Torrito.Order.ViewModels;
using Torrito.Order.ViewModels.ForeignOrder;

namespace Torrito.Order.Droid.Activities
{
    [Activity(Label = "ForeignOrderActivity")]
    public class ForeignOrderActivity : BaseDrawerActivity<ShellViewModel>
    {
        /// <summary>
        /// The tag string matches the one in ConsumablesOverviewActivity, but each activity has its
        /// own fragment manager, so lookups in one never see the other's fragments.
        /// </summary>
        public const string ListFragmentTag = "ConsumablesOverviewList";

        public ForeignOrderActivity() : base(new OrderViewModelLocator() as IViewModelLocatorService)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The title is set after the layout setup, and the list fragment is placed last.
            SetUpDefaultLayout();
            SupportActionBar.Title = "APP__STOCK_HEADER_STOCK__INFO".Localize();
            HandleFragment();
        }

        private void HandleFragment()
        {
            // A list fragment restored by the fragment manager after recreation is kept, so a
            // second one is not added.
            if (SupportFragmentManager.FindFragmentByTag(ListFragmentTag) == null)
            {
                var fragment = GetListFragment();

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
            // An existing fragment is removed and the removal is executed at once, so the same
            // instance can be added again by the caller's Replace.
            var result = SupportFragmentManager.FindFragmentByTag (ListFragmentTag);
            if (result == null) {
                result = ForeignOrderFragment. CreateInstance (CreateViewModel ());
            } else {
                SupportFragmentManager.BeginTransaction ().Remove (result).Commit ();
                SupportFragmentManager.ExecutePendingTransactions ();
            }
            return result;
        }


        public void NavigateToDetailFragment (Android.Support.V4.App.Fragment detailsFragment, bool useTag = true)
        {
            int contentFrame = Resource.Id.base_act_contentframe;
            if (detailsFragment != null)
            {
                // Add keeps the list underneath, and the back stack entry lets back return to it.
                // With useTag the detail fragment shares ListFragmentTag with the list; a null
                // fragment is ignored.
                if (useTag)
                    SupportFragmentManager.BeginTransaction().Add(contentFrame, detailsFragment, ListFragmentTag).AddToBackStack (null).Commit();
                else
                    SupportFragmentManager.BeginTransaction().Add(contentFrame, detailsFragment).AddToBackStack (null).Commit();
            }
        }

        private ForeignOrderViewModel CreateViewModel ()
        {
            // This view model receives only the serialization service from the platform service
            // locator, with no REST client or session data.
            return new ForeignOrderViewModel (GlobalAppContext.Instance.PlatformServiceLocator.SerializationService);
        }
    }
}
