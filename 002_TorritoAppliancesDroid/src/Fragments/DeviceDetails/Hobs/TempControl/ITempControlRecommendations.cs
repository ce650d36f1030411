/*
 * Declares one method, ToggleNoResults, for implementing recommendation views.
 */
namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    public interface ITempControlRecommendations
    {
        void ToggleNoResults();
    }
}
