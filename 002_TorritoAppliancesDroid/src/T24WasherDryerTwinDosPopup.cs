/*
 * Popup activity that hosts the TwinDos fill-level dialog for a washer-dryer view model. The cache
 * key arrives as an intent extra under ViewModelKey. A missing intent or an empty key leaves the
 * popup empty; otherwise the view model is read from ViewModelCache and passed to the new
 * fragment.
 */
using Android.App;
using Torrito.Appliances.ViewModels.DeviceDetails.T24WasherDryer;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using System;

namespace Torrito.Appliances.Droid
{
    [Activity(Label = "T24WasherDryerTwinDosPopup", Theme = "@style/Theme_Torrito_Popup")]
    public class T24WasherDryerTwinDosPopup : PopUpActivity<T24WasherDryerViewModel>
    {
        public static readonly string ViewModelKey = typeof(T24WasherDryerViewModel).ToString() + "Key";
        public static readonly string ViewModelId = typeof(T24WasherDryerViewModel).ToString() + "Id";

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent is null)
                return;

            var viewModelKey = Intent.GetStringExtra(ViewModelKey);

            if (String.IsNullOrEmpty(viewModelKey))
                return;

            var viewmodel = ViewModelCache.Instance.GetViewModel<T24WasherDryerViewModel>(viewModelKey);

            var twinDosDialogFragment = DeviceOptionsFragment<T24WasherDryerTwinDosFillLevelDialogFragment, T24WasherDryerViewModel>.CreateInstance(viewmodel, ViewModelKey, ViewModelId);

            // When a fragment with this tag is already present, as after recreation, that fragment
            // is kept and no transaction runs.
            var fragment = SupportFragmentManager.FindFragmentByTag(nameof(T24WasherDryerTwinDosFillLevelDialogFragment));
            if (fragment != null)
                return;

            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, twinDosDialogFragment, nameof(T24WasherDryerTwinDosFillLevelDialogFragment)).Commit();
        }
    }
}
