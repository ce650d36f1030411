/*
 * Popup activity that shows the detergent fill-level screen for a T8DishWasherViewModel. The
 * caller puts a cache key in the intent under ViewModelKey; OnCreate looks that view model up in
 * ViewModelCache and places a DetergentLevelFragment into the popup container, unless one is
 * already there.
 */
using Android.App;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using System;

namespace Torrito.Appliances.Droid
{
    [Activity(Label = "DWDetergentPopUp", Theme = "@style/Theme_Torrito_Popup")]
    public class DWDetergentPopUp : PopUpActivity<T8DishWasherViewModel>
    {
        public static readonly string ViewModelKey = typeof(T8DishWasherViewModel).ToString() + "Key";
        public static readonly string ViewModelId = typeof(T8DishWasherViewModel).ToString() + "Id";
        /// <summary>
        /// Same text as the tag DetergentLevelFragment uses when it pushes the capacity list.
        /// </summary>
        public const string DetergentCapacityFragmentTag = "DetergentCapacityFragment";
        private string DetergentLevelFragmentTag = typeof(DetergentLevelFragment).Name;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent is null)
                return;

            var viewModelKey = Intent.GetStringExtra(ViewModelKey);
            if (!String.IsNullOrEmpty(viewModelKey))
            {
                var firstFragment = SupportFragmentManager.FindFragmentByTag(DetergentLevelFragmentTag);
                // A fragment already found by tag, as after the activity is recreated, is kept
                // instead of being replaced by a second one.
                if (firstFragment is null)
                {
                    var viewmodel = ViewModelCache.Instance.GetViewModel<T8DishWasherViewModel>(viewModelKey);
                    var detergentLevelFragment = DeviceOptionsFragment<DetergentLevelFragment, T8DishWasherViewModel>.CreateInstance(viewmodel, ViewModelKey, ViewModelId);
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, detergentLevelFragment, DetergentLevelFragmentTag).Commit();
                }

            }
        }
    }
}
