using Android.OS;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Application.Droid.Base.Acivities
{
    /// <summary>
    /// The launcher activity: it shows the splash theme while the app starts, then hands over to
    /// the app's first view and closes.
    /// </summary>
    public abstract class SplashScreenActivity : BaseActivity
    {
        protected override void OnResume()
        {
            base.OnResume();
            if (IsFinishing)
            {
                return;
            }

            TransitionToFirstView();
            Finish();
        }

        /// <summary>Called once the splash screen has shown; opens the app's next activity.</summary>
        public abstract void TransitionToFirstView();
    }
}
