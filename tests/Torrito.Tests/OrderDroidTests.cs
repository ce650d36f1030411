using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Order.Droid.Activities;
using Torrito.Order.Droid.Adapter;
using Torrito.Order.Droid.Fragments;
using Torrito.Order.Droid.Views;
using Torrito.Order.Droid.Views.ViewHolders;
using Torrito.Order.Droid.Views.ViewHolders.Contact;
using Torrito.Settings.Droid.Fragments.Consumables.Adapters;
using Torrito.Startup.Droid.Activities;
using Xunit;
using AppliancesResource = Torrito.Appliances.Droid.Resource;
using DroidBaseResource = Torrito.Application.Droid.Base.Resource;
using Resource = Torrito.Order.Droid.Resource;
using StartupResource = Torrito.Startup.Droid.Resource;

namespace Torrito.Tests
{
    /// <summary>
    /// The order screens as a new user reaches them from the app's start, against the cloud
    /// stand-in (stubs/Cloud): the country picked at the first start decides the path.
    /// </summary>
    [Collection("Android host")]
    public class OrderDroidTests
    {
        /// <summary>
        /// Starts the app with no services and nothing saved: picks the country, signs in, accepts
        /// the terms, opens the order entry of the main view's drawer and runs the job on the
        /// screen it opens, none looking up a view its layout lacks; then puts back what the other
        /// tests set.
        /// </summary>
        private static void OnOrderOpened(string countryName, Action<global::Cloud.CloudServer, Activity> job)
        {
            // Disposing the StartupDroidTests object restores the state the other tests rely on.
            // It is disposed after the cloud server, following the nesting of the using blocks.
            using (new StartupDroidTests())
            using (var cloud = new global::Cloud.CloudServer(0))
            {
                // The URL is set before the start begins, so the app's requests go to this server
                // instance.
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", cloud.BaseUrl);
                // Cleared first, so that the check after the job only sees lookups made during
                // this run.
                ViewLookups.Clear();
                var startup = StartupDroidTests.StartAndPickCountry(countryName);
                StartupDroidTests.SignIn(startup, "secret");
                // Accepting the terms is what queues the main activity that the next RunNext
                // returns.
                Assert.IsType<OnboardingActivity>(ActivityHost.RunNext()).FindViewById<Button>(StartupResource.Id.onboarding_accept_button).Tap();
                var main = Assert.IsType<Torrito.Appliances.Droid.AppliancesMainActivity>(ActivityHost.RunNext());
                // The order entry is found by position, as the drawer menu's second child.
                // Reordering the drawer would tap a different entry.
                main.FindViewById<LinearLayout>(DroidBaseResource.Id.base_act_drawermenu).GetChildAt(1).Tap();
                // The job gets the activity the drawer entry started. Which type it is depends on
                // the country.
                job(cloud, ActivityHost.RunNext());
                Assert.Empty(ViewLookups.Missed);
            }
        }

        /// <summary>
        /// Returns the view holders of the rows currently attached to the list. Positions that are
        /// not laid out are not included.
        /// </summary>
        private static RecyclerView.ViewHolder[] Rows(RecyclerView list)
        {
            // Forces a layout pass so that the rows exist as children before they are read.
            list.RequestLayout();
            return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildViewHolder(list.GetChildAt(i))).ToArray();
        }

        /// <summary>The foreign order's contact screen, reached with two of the list's last product.</summary>
        private static ForeignOrderContactFragment ContactForm(Activity order)
        {
            var products = Assert.IsType<ForeignOrderActivity>(order).SupportFragmentManager.Fragments.OfType<ForeignOrderFragment>().Single();
            // The product list loads asynchronously, so rows only exist once Content has items.
            StartupDroidTests.Eventually(() => products.ViewModel.Content?.Any() == true);
            // Targets the list's last product row. Its two taps set the count that the quote
            // request later carries under "10003".
            var increase = Rows(products.ContentView).OfType<ForeignOrderItemViewHolder>().Last().ItemView.FindViewById<ImageView>(Resource.Id.increaseImageView);
            increase.Tap();
            increase.Tap();
            // The basket button of the product screen queues the contact activity.
            products.View.FindViewById<Button>(Resource.Id.consumables_basket_button).Tap();
            var contact = Assert.IsType<ForeignOrderContactActivity>(ActivityHost.RunNext());
            return contact.SupportFragmentManager.Fragments.OfType<ForeignOrderContactFragment>().Single();
        }

        /// <summary>Types "x" into the form's mandatory text fields but the one named; returns its send button.</summary>
        private static Button FillIn(ForeignOrderContactFragment form, string leftEmpty)
        {
            // The button comes from the last row, so the form's fields sit in the rows before it.
            var list = form.View.FindViewById<RecyclerView>(Resource.Id.view_contact_fields_recyclerview);
            var items = ((ForeignOrderContactAdapter)list.GetAdapter()).Items;
            // leftEmpty names the one field to skip. With null, every mandatory text field is
            // filled. Mandatory fields of other types are left untouched.
            var mandatory = form.ViewModel.LayoutItems.SelectMany(l => l.Value).Where(f => f.Mandatory && f.FieldType == Torrito.Core.Model.Enums.UserFormFieldTypeEnum.Text && f.ModelName != leftEmpty).Select(f => f.ModelName).ToList();
            for (var i = 0; i < items.Count; i++)
            {
                // Rows are matched to field names through the adapter's items, by position.
                if (mandatory.Contains(items[i].ModelName))
                {
                    ((ForeignOrderViewHolder_Text)list.FindViewHolderForAdapterPosition(i)).TextFieldValue = "x";
                }
            }

            // Returns the send button from the row at the last adapter position.
            return list.FindViewHolderForAdapterPosition(items.Count - 1).ItemView.FindViewById<Button>(Resource.Id.foreign_order_holder_button_view);
        }

        [Fact]
        public void Order_InACountryOfTheOverview_TheConsumablesLoadAndTheOrderOpensTheWebShop()
        {
            // Sint Maarten leads to the consumables overview rather than the foreign order.
            OnOrderOpened("Sint Maarten", (cloud, order) =>
            {
                var overview = Assert.IsType<ConsumablesOverviewActivity>(order).SupportFragmentManager.Fragments.OfType<ConsumablesOverviewFragment>().Single();
                var add = overview.View.FindViewById<Button>(Resource.Id.consumables_basket_button);
                // Waits until the content has loaded and the basket button has been made visible.
                StartupDroidTests.Eventually(() => overview.ViewModel.Content?.Any() == true && add.Visibility == ViewStates.Visible);
                // The overview loads with a row per consumable, laid out with its selection frame.
                Assert.True(overview.ViewModel.LoadState.HasRegularContent);
                // Expects one consumable row per ConsumableViewModel, while header rows and other
                // rows are not counted.
                Assert.Equal(overview.ViewModel.Content.OfType<Torrito.Order.ViewModels.Consumables.ConsumableViewModel>().Count(), Rows(overview.ContentView).OfType<ConsumableItemViewHolder>().Count());
                Assert.Equal(ViewStates.Visible, overview.ContentView.Visibility);
                Assert.Equal(ViewStates.Gone, overview.View.FindViewById<ConsumableEmptyView>(Resource.Id.consumableemptyview).Visibility);

                // The order button finishes the order in the web shop.
                Assert.True(add.Enabled);
                add.Tap();
                // The finish fragment is added to the same activity, not to a new one.
                var finish = Assert.IsType<ConsumablesOverviewActivity>(order).SupportFragmentManager.Fragments.OfType<FinishOrderFragment>().Single();
                finish.View.FindViewById<Button>(AppliancesResource.Id.finishOrderButton).Tap();
                // The order ends in an implicit intent whose URL is the view model's web shop
                // address followed by the product query.
                Assert.StartsWith(overview.ViewModel.WebShopURl + "?products=", ActivityHost.LastImplicitIntent.Data.ToString());
            });
        }

        [Fact]
        public void Order_ElsewhereTheForeignOrderSendsTheQuoteRequestOnceTheContactIsComplete()
        {
            // The United Kingdom leads to the foreign order, which sends a quote request instead
            // of opening a shop.
            OnOrderOpened("United Kingdom", (cloud, order) =>
            {
                var form = ContactForm(order);
                // City is left empty, so the form is incomplete.
                var send = FillIn(form, "City");
                Assert.False(send.Enabled);
                send.Tap();
                // A tap on the disabled button sends nothing to the cloud and queues no activity.
                Assert.Empty(cloud.QuoteRequests);
                Assert.Equal(0, ActivityHost.PendingCount);

                // Filling every field makes the same button send.
                FillIn(form, null).Tap();
                // The request runs asynchronously, and the done activity is queued only after the
                // request has been sent.
                StartupDroidTests.Eventually(() => ActivityHost.PendingCount > 0);
                Assert.IsType<ForeignOrderDoneActivity>(ActivityHost.RunNext());
                var request = Assert.Single(cloud.QuoteRequests);
                // The request carries the signed-in user, the contact fields by name and the
                // product counts by id.
                Assert.Equal("user@example.com", (string)request["User"]);
                Assert.Equal("x", (string)request["Contact"]["City"]);
                Assert.Equal(2, (int)request["Products"]["10003"]);
            });
        }

        [Fact]
        public void ForeignOrderContact_ARefusedRequestShowsTheErrorWhoseButtonSendsAgain()
        {
            OnOrderOpened("United Kingdom", (cloud, order) =>
            {
                // The form is complete before the session is deleted, so the only reason for the
                // failure is the refusal.
                var send = FillIn(ContactForm(order), null);
                // The session ended meanwhile: the cloud refuses the request.
                GlobalAppContext.Instance.SessionStore.DeleteSession();
                send.Tap();
                // The refusal shows up as a support alert dialog, which is waited for until it is
                // showing.
                StartupDroidTests.Eventually(() => Dialog.LastShown is SupportAlertDialog { IsShowing: true });
                var refusal = Assert.IsType<SupportAlertDialog>(Dialog.LastShown);
                // Nothing reached the cloud and nothing moved on.
                Assert.Empty(cloud.QuoteRequests);
                Assert.Equal(0, ActivityHost.PendingCount);

                // Signs in again synchronously, so that the retry has a valid session.
                GlobalAppContext.Instance.LoginService.LoginAsync("user@example.com", "secret").Wait();
                // The dialog's positive button resends. Exactly one request then arrives, and the
                // done screen follows.
                refusal.GetButton((int)DialogButtonType.Positive).Tap();
                StartupDroidTests.Eventually(() => ActivityHost.PendingCount > 0);
                Assert.IsType<ForeignOrderDoneActivity>(ActivityHost.RunNext());
                Assert.Single(cloud.QuoteRequests);
            });
        }
    }
}
