using Android.OS;
using Android.Views;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Interfaces;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>
    /// An activity shown as a pop-up over the current screen; its fragment goes into the
    /// popupcontainer frame, and a loading indicator over it while its screen waits.
    /// </summary>
    public class PopUpActivity<TViewModel> : BaseViewModelActivity<TViewModel>, ILoadableActivity where TViewModel : class, IViewModelBase
    {
        private LoadingView _loadingView;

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

        /// <summary>Shows the loading indicator over the pop-up's content.</summary>
        public void StartLoading()
        {
            if (_loadingView == null)
            {
                _loadingView = new LoadingView(this);
                FindViewById<ViewGroup>(Resource.Id.popupcontainer)?.AddView(_loadingView);
            }

            _loadingView.Visibility = ViewStates.Visible;
        }

        public void EndLoading()
        {
            if (_loadingView != null)
            {
                _loadingView.Visibility = ViewStates.Gone;
            }
        }
    }
}
