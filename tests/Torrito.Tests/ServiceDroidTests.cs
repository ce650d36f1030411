/*
 * Registers the portable service module, shows its Android counterpart, runs the queued activity
 * and checks the views it builds in two layout columns. The test is in the "Android host"
 * collection, so it does not run in parallel with other tests that use the shared ActivityHost.
 */
using System.Linq;
using Android.Views;
using Android.App;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Service;
using Torrito.Service.Droid;
using Torrito.Service.Droid.Activities;
using Xunit;

namespace Torrito.Tests
{
    [Collection("Android host")]
    public class ServiceDroidTests
    {
        [Fact]
        public void ServiceModule_OpensContactScreenWithItsSections()
        {
            ModuleRegistry.Instance.Register(new ServiceModule());
            new ServiceDroidModule().Show(new Android.App.Application());
            // Show only queues the activity; RunNext creates it and returns it.
            var activity = Assert.IsType<ServiceActivity>(ActivityHost.RunNext());

            var columnOne = activity.FindViewById<LinearLayout>(Resource.Id.serviceContentView);
            var columnTwo = activity.FindViewById<LinearLayout>(Resource.Id.serviceContentColumnTwoView);
            // The children are collected in layout order, so the type sequence below also checks
            // their ordering.
            var one = Enumerable.Range(0, columnOne.ChildCount).Select(columnOne.GetChildAt).ToList();
            var two = Enumerable.Range(0, columnTwo.ChildCount).Select(columnTwo.GetChildAt).ToList();

            // Partner address and business hours in the first column, contact in the second.
            Assert.Equal(new[] { typeof(SectionHeader), typeof(ImageTextCellView), typeof(Separator), typeof(SectionHeader),
                typeof(TextCellDetailView), typeof(Separator), typeof(TextCellDetailView), typeof(Separator) }, one.Select(v => v.GetType()));
            Assert.Equal(5, two.Count);
            // A fresh view model supplies the expected texts; its third section heads the second
            // column.
            var vm = new ServiceViewModel();
            Assert.Equal(vm.sectionViewModels[2].Title, ((SectionHeader)two[0]).textView.Text);
            Assert.Equal(vm.NavigationTitle, activity.SupportActionBar.Title);

            // Phone and e-mail rows are actionable, the address row is not.
            Assert.True(two[1].Tap());
            Assert.False(one[1].Tap());
        }
    }
}
