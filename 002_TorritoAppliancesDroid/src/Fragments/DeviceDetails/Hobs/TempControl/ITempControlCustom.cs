/*
 * Declares the view callbacks for custom temperature control: toggling a no-results state, opening
 * an add dialog for an item, and building a snackbar for it.
 */
using Android.Support.Design.Widget;
using Torrito.Appliances.ViewModels.TempControl;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    public interface ITempControlCustom
    {
        void ToggleNoResults();

        void OpenAddTempControlDialog(TempControlRecommendationItemViewModel selectedItem);

        Snackbar BuildSnackBar(TempControlRecommendationItemViewModel selectedItem);
    }
}
