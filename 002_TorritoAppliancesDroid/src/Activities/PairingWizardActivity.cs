using Android.App;
using Android.OS;
using Torrito.Appliances.Droid.Fragments.Pairing;
using Torrito.Appliances.Services.Pairing;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.Appliances.Droid.Activities
{
    /// <summary>
    /// Hosts the pairing wizard: it starts the workflow at its first step, and each step shows the
    /// next one in the content frame. Back goes to the step in front.
    /// </summary>
    [Activity(Label = "PairingWizardActivity")]
    public class PairingWizardActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pairing_wizard_main);

            var firstStep = PairingWorkflowService.CreateInitialStep();
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.pairing_wizard_main_content_frame, PairingFragmentFactory.CreateFragment(firstStep), firstStep.GetType().Name)
                .Commit();
        }

        public override void OnBackPressed()
        {
            if (SupportFragmentManager.FindFragmentById(Resource.Id.pairing_wizard_main_content_frame) is IOnBackPressedListener step)
            {
                step.OnBackPressed();
            }
            else
            {
                base.OnBackPressed();
            }
        }
    }
}
