/*
 * Carries a tapped device-list row to ItemClick subscribers: the row's item view model and the
 * view that was tapped.
 */
using Android.Views;
using Torrito.Appliances.ViewModels;

namespace Torrito.Appliances.Droid.Fragments
{
    public class DeviceListItemClickEventArgs
    {
        public DeviceListItemClickEventArgs(DeviceListViewModel.ItemViewModel item, View view)
        {
            Item = item;
            View = view;
        }
        public DeviceListViewModel.ItemViewModel Item { get; private set; }
        public View View { get; private set; }
    }
}
