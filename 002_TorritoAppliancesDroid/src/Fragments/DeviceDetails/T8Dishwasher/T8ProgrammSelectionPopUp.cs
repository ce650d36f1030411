using Android.App;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Pop-up with the T8 dishwasher's program list; the base pop-up shows the list for the
    /// selection view model named in the intent.
    /// </summary>
    [Activity(Label = "T8ProgrammSelectionPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class T8ProgrammSelectionPopUp : ProgrammSelectionPopup<long>
    {
    }
}
