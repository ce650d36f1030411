/*
 * Declares two more wine-cooler fragment types that take all of their behaviour from the nested
 * T33WineCoolerFragment and add nothing of their own.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Logging;
using Android.Widget;
using Android.Views.Animations;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Application.Droid.Base.Interfaces;
using Android.Animation;
using Torrito.Core.Model;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// No members are added, so this type works exactly like its base.
    /// </summary>
    public class T32WineCoolerFragment : T33WineCooler.T33WineCoolerFragment 
    { 
    }

    public class T34WineCoolerFragment : T33WineCooler.T33WineCoolerFragment
    {
    }
}
