using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Acivities;
using Torrito.Application.Droid.Modules.Base;

namespace Torrito.Application.Pro.Droid
{
    /// <summary>
    /// Activity that starts the application
    /// </summary>
    [Android.App.Activity(Label = "@string/app_name", Theme = "@style/Torrito.Splash", MainLauncher = true, NoHistory = true)]
    public class MainActivity : SplashScreenActivity
    {
        /// <summary>
        /// Called once the SplashScreen has shown and the application should transition to the next Activity
        /// </summary>
        public override void TransitionToFirstView()
        {
            // The cast yields null when the running Application is not a ModulesApplication. The
            // main view is then not initialized, but the transition below still runs.
            var application = this.Application as ModulesApplication;
            if (application != null)
            {
                // At the first start, with no country chosen yet, the startup flow opens first.
                if (GlobalAppContext.Instance.CountryDetailsRepository?.GetLocales() == null)
                {
                    application.ShowOnboarding(this);
                }
                else
                {
                    application.InitializeMainView();
                }
            }

            // The slide animation is requested even when no main view was initialized above.
            OverridePendingTransition(Resource.Animation.frag_enter_from_right, Resource.Animation.frag_exit_to_left);
        }
    }
}
