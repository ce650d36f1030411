using System;
using Android.OS;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Pop-up activity for choosing a program or an option. The caller keeps the selection view
    /// model in ViewModelCache and passes its id in the extra <see cref="ViewModelKey"/>; unless a
    /// subclass sets <see cref="IgnoreAutoFragmentCreation"/> and adds its own fragment, the pop-up
    /// shows a <see cref="ProgrammSelectionFragment{T}"/> for it.
    /// </summary>
    public class ProgrammSelectionPopup<T> : PopUpActivity<ProgrammSelectionViewModel<T>> where T : struct, IComparable
    {
        public const string ViewModelKey = "ProgrammSelectionVMKey";
        private const string AutoFragmentTag = "ProgrammSelectionFragment";

        protected bool IgnoreAutoFragmentCreation { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var viewModelId = Intent?.GetStringExtra(ViewModelKey);
            if (!IgnoreAutoFragmentCreation && !string.IsNullOrEmpty(viewModelId)
                && SupportFragmentManager.FindFragmentByTag(AutoFragmentTag) == null)
            {
                var fragment = ProgrammSelectionFragment<T>.CreateInstance(viewModelId);
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment, AutoFragmentTag).Commit();
            }
        }
    }
}
