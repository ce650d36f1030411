/*
 * Generic popup activity that, when created, reads a cache key from its launch intent, fetches the
 * matching OptionsSelectionViewModel<T> from ViewModelCache and hosts a new
 * OptionsSelectionFragment<T> built from it in the popup container. With no intent or an empty key
 * it places no fragment. T must be a comparable value type.
 */
using System;
using Android.App;
using Android.OS;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.OptionsSelection
{
    [Activity(Label = "OptionsSelectionPopup", Theme = "@style/Theme_Torrito_Popup")]
    public class OptionsSelectionPopup<T> : PopUpActivity<OptionsSelectionViewModel<T>> where T : struct, IComparable
    {
        #region Public Constants

        /// <summary>
        /// Name of the intent extra that the launcher must set to the view model's cache key.
        /// </summary>
        public const string ViewModelKey = "OptionsSelectionVMKey";
        public const string ViewModelId = "OptionsSelectionVMId";

        #endregion Public Constants

        #region Constructor

        public OptionsSelectionPopup() : base() { }

        #endregion Constructor

        #region activity life cicle

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent != null)
            {
                var viewModelKey = Intent.GetStringExtra(ViewModelKey);
                if (!string.IsNullOrEmpty(viewModelKey))
                {
                    var viewModel = ViewModelCache.Instance.GetViewModel<OptionsSelectionViewModel<T>>(viewModelKey);

                    var fragment = OptionsSelectionFragment<T>.CreateInstance(viewModel);
                    // Replace swaps out whatever sits in popupcontainer; the fragment is built
                    // from the view model object itself, not from its key.
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment).Commit();
                }

            }

        }

        #endregion activity life cicle
    }

}
