using Android.Content;
using Torrito.Application.Base.ViewModels.List;

namespace Torrito.Application.Droid.Base.Actions
{
    /// <summary>
    /// Runs the action of a list row: a phone number opens the dialer, an e-mail address the mail
    /// app, each with the row's value.
    /// </summary>
    public class ActionHandler
    {
        /// <summary>True when the action type has a handler and the value is not empty.</summary>
        public bool CanHandleAction(ListItemActionType actionType, string actionValue, Context context)
        {
            return context != null && !string.IsNullOrWhiteSpace(actionValue) && CreateIntent(actionType, actionValue) != null;
        }

        public void HandleAction(ListItemActionType actionType, string actionValue, Context context)
        {
            if (!CanHandleAction(actionType, actionValue, context))
            {
                return;
            }

            context.StartActivity(CreateIntent(actionType, actionValue));
        }

        private static Intent CreateIntent(ListItemActionType actionType, string actionValue)
        {
            switch (actionType)
            {
                case ListItemActionType.CallPhoneNumber:
                    return new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + actionValue.Replace(" ", string.Empty)));
                case ListItemActionType.OpenEmailClient:
                    return new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("mailto:" + actionValue.Trim()));
                default:
                    return null;
            }
        }
    }
}
