using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Torrito.Appliances.Droid.Views
{
    #region Public Enumerations

    /// <summary>
    /// Defines which Picture to shown 
    /// </summary>
    public enum ShownPicture
    {
        CoffeeMachineLocked,
        CoffeeMachineOff
    }

    #endregion Public Enumerations
}
