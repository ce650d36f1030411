/*
 * Declares one method through which implementers close their search view.
 */
namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    public interface ITempControlTab
    {
        void CloseTempControlSearchView();
    }
}
