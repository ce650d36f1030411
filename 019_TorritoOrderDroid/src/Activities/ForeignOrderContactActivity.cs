/*
 * Hosts the contact step of a foreign order. It receives the chosen products as a JSON string in
 * its launch intent, decodes them into a dictionary of string keys to integer counts, and hands
 * that dictionary to a ForeignOrderContactFragment shown in a single content frame. Fragments are
 * swapped in that frame through the navigation methods. A back stack listener finishes the
 * activity once the last entry is popped. The toolbar becomes the support action bar with the up
 * arrow visible, and the up arrow goes through the normal back handling.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Order.ViewModels.ForeignOrder.Contact;
using Torrito.Order.Droid.Fragments;
using Android.Content;
using Torrito.Appliances.Droid;
using Newtonsoft.Json;
using System.Collections.Generic;
using Fragment = Android.Support.V4.App.Fragment;

namespace Torrito.Order.Droid.Activities
{
    [Activity(Label = "ForeignOrderContactActivity")]
    public class ForeignOrderContactActivity : BaseViewModelActivity<ForeignOrderContactViewModel>, ISinglePaneFragmentNavigation
    {
        /// <summary>
        /// Product counts keyed by string, decoded from the intent extra. This stays null when the
        /// extra is missing or empty, and that null is passed on to the fragment as is.
        /// </summary>
        private IDictionary<string, int> _products;

        public ForeignOrderContactActivity() : base(new OrderViewModelLocator()) { }

        /// <summary>
        /// Callers pass the products already serialized to JSON. OnCreate decodes it as an object
        /// of string keys to integer values, so {"X":2} becomes one entry X with count 2.
        /// </summary>
        public static Intent CreateIntent(Context context, string products)
        {
            var intent = new Intent(context, typeof(ForeignOrderContactActivity));
            intent.PutExtra(BundleKeys.Products, products);
            return intent;
        }

        #region Lifecycle

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.foreign_order_contact_activity);

            var productsValue = Intent.GetStringExtra(BundleKeys.Products);
            if (!string.IsNullOrEmpty(productsValue))
            {
                _products = JsonConvert.DeserializeObject<Dictionary<string, int>>(productsValue);
            }

            var fragment = default(Fragment);
            // After a restore, the fragment manager has already re-created the fragment in the
            // content frame, so it is looked up here instead of adding a second one on top.
            if (savedInstanceState != null)
            {
                fragment = SupportFragmentManager.FindFragmentById(Resource.Id.foreign_order_contact_main_contentFrame);
            }

            // A new contact fragment is created only on a fresh start, or when nothing was found
            // in the frame. ShowFragment puts it on the back stack, which the listener below
            // relies on.
            if (fragment == null)
            {
                var ccf = ForeignOrderContactFragment.CreateInstance();
                ccf.Products = _products;
                ShowFragment(ccf, "ForeignOrderContactFragment");
            }

            // Even the first fragment sits on the back stack, so popping it would leave an empty
            // frame. Finishing the activity when the count drops to zero closes the screen
            // instead.
            SupportFragmentManager.BackStackChanged += (sender, args) =>
            {
                if (SupportFragmentManager.BackStackEntryCount == 0)
                {
                    Finish();
                }  
            };

            // This must run before the setter below, so that the setter configures this toolbar
            // once it is the support action bar; false makes the up arrow visible and enabled.
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.base_act_toolbar);
            SetSupportActionBar(toolbar);
            ShouldHideNavigationBackButton = false;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Keeps a reference to the contact fragment in the saved state, under the same name
            // used for its back stack entry. Any other fragment type in the frame is not stored.
            var fragment = SupportFragmentManager.FindFragmentById(Resource.Id.foreign_order_contact_main_contentFrame);
            if (fragment != null && fragment is ForeignOrderContactFragment)
            {
                SupportFragmentManager.PutFragment(outState, "ForeignOrderContactFragment", fragment);
            }
        }

        #endregion

        #region FragmentNavigation

        /// <summary>
        /// Replaces the frame content and records the transaction, so Back brings the previous
        /// fragment back.
        /// </summary>
        public void ShowFragment(Fragment fragment, string backstackname)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.foreign_order_contact_main_contentFrame, fragment)
                .AddToBackStack(backstackname)
                .Commit();
        }

        /// <summary>
        /// Same swap but without a back stack entry: Back skips this fragment, and the back stack
        /// count, which the finish listener watches, stays unchanged.
        /// </summary>
        public void ReplaceFragment(Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.foreign_order_contact_main_contentFrame, fragment)
                .Commit();
        }

        /// <summary>
        /// This FragmentManager overload takes a back stack entry id. Flags 0 pops every entry
        /// above that one, keeps it on top, and does so synchronously.
        /// </summary>
        public void PopBackToCustomFragment(int fragmentId)
        {
            SupportFragmentManager.PopBackStackImmediate(fragmentId, 0);
        }

        #endregion

        #region Menu

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The up arrow acts like Back: it pops one fragment and, on the last one, ends the
            // activity through the back stack listener.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        #endregion

        #region ActionBar

        /// <summary>
        /// Write-only. True hides the home icon and up arrow and disables the home button; false
        /// shows and enables them.
        /// </summary>
        public bool ShouldHideNavigationBackButton
        {
            set
            {
                SupportActionBar.SetDisplayShowHomeEnabled(!value);
                SupportActionBar.SetDisplayHomeAsUpEnabled(!value);
                SupportActionBar.SetHomeButtonEnabled(!value);
            }
        }

        public void EnableSupportActionBar(bool enable) { }

        public void SetDefaultTitle() { }

        public void SetTitle(string title)
        {
            SupportActionBar.Title = title;
        }

        #endregion

        #region BaseViewModelActivity

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }

        #endregion

        /// <summary>
        /// Extra key shared by CreateIntent and OnCreate, so the product string is written and read
        /// under the same name.
        /// </summary>
        private static class BundleKeys
        {
            public const string Products = "Products";
        }
    }
}
