/*
 * Hosts the TwinDos fill-level fragment in a popup activity. It reads a cache key from the
 * launching intent and fetches the washing machine view model from ViewModelCache. It then places
 * a new fragment in the popup container unless one with the same tag already exists. That check
 * keeps a fragment restored by the fragment manager after recreation instead of stacking a second
 * one.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels;
using System;

namespace Torrito.Appliances.Droid
{
    [Activity(Label = "TwindosPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class TwindosPopUp : PopUpActivity<T1WashingMachineViewModel>
    {
        /// <summary>
        /// Both extra names are built from the view model type's name, with "Key" or "Id" appended.
        /// </summary>
        public static readonly string ViewModelKey = $"{(typeof(T1WashingMachineViewModel))}Key";
        public static readonly string ViewModelId = $"{(typeof(T1WashingMachineViewModel))}Id";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (Intent != null)
            {
                var key = Intent.GetStringExtra(ViewModelKey);
                // Without a key nothing is shown, and the popup stays empty.
                if (!String.IsNullOrEmpty(key))
                {
                    var viewModel = ViewModelCache.Instance.GetViewModel<T1WashingMachineViewModel>(key);
                    var fragment = TwinDosFillLevelDialogFragment.CreateInstance(viewModel, ViewModelKey, ViewModelId);
                    // A fragment instance is still created when this check finds an existing one,
                    // but it is simply not used.
                    if (SupportFragmentManager.FindFragmentByTag("TwinDosFillLevelDialogFragment") == null)
                        SupportFragmentManager.BeginTransaction()
                            .Replace(Resource.Id.popupcontainer, fragment, $"TwinDosFillLevelDialogFragment")
                            .Commit();
                }
            }
        }
    }
}
