using Android.OS;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>
    /// An activity shown as a pop-up over the current screen; its fragment goes into the
    /// popupcontainer frame.
    /// </summary>
    public class PopUpActivity<TViewModel> : BaseViewModelActivity<TViewModel> where TViewModel : class, IViewModelBase
    {
        public PopUpActivity() : base((TViewModel)null)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.popup_activity);
        }

        /// <summary>Shows the fragment in the popupcontainer frame, with no back stack entry.</summary>
        public virtual void ReplaceFragment(Android.Support.V4.App.Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, fragment).Commit();
        }
    }
}
