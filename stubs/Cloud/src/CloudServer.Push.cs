// Stand-in for the cloud's push messages: when an appliance's program ends (its status becomes
// Finished) and its push configuration has information messages on, a message goes to the push token
// that the app recorded, through the Firebase stand-in (stubs/Firebase), which hands it to the app in
// this process; run apart from the phone, the message reaches no app. Its data name the appliance and
// the text's string resource, and its notification's body localization key is that resource.
using System.Collections.Generic;
using Firebase.Messaging;

namespace Cloud
{
    public partial class CloudServer
    {
        /// <summary>The app's string resource for the text of a push message about a program's end.</summary>
        const string ProgramFinishedText = "push_program_finished";

        void ProgramFinished(string fabricationNumber)
        {
            if (_pushToken == null || (bool?)_push[fabricationNumber]?["HasInformationPushMessageEnabled"] != true) return;
            var data = new Dictionary<string, string> { ["applianceId"] = fabricationNumber, ["textResourceName"] = ProgramFinishedText };
            CloudMessaging.Send(_pushToken, data, new RemoteMessage.Notification(null, null, ProgramFinishedText));
        }
    }
}
