/*
 * Defers deleting one temp-control item until its snackbar closes. Unless ShouldDeleteFile was
 * cleared first, as the undo action does, OnDismissed removes the item through the parent view
 * model.
 */
using Android.Content;
using Android.Support.Design.Widget;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras
{
    class DismissableSnackbarCallback : Snackbar.Callback
    {
        public bool ShouldDeleteFile {get;set;} = true;
        TempControlRecommendationItemViewModel _item;
        Context _context;
        TempControlCustomViewModel _parentViewModel;
        public DismissableSnackbarCallback(TempControlCustomViewModel parentViewModel, TempControlRecommendationItemViewModel item, Context context)
        {
            _item = item;
            _context = context;
            _parentViewModel = parentViewModel;
        }
        
        public override async void OnDismissed(Snackbar transientBottomBar, int @event)
        {
			base.OnDismissed(transientBottomBar, @event);
            // The event code is not checked, so a timeout, a swipe or a programmatic Dismiss all
            // delete the item unless the flag is false.
            if (ShouldDeleteFile)
            {
                await this._parentViewModel.DeleteTempItem(_item, false);
            }
        }
    }
}
