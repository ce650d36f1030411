/*
 * Turns five ActionName values into a ready-made ApplianceAction that carries its action type,
 * colour style and localization key, and throws for any other name. For these five names it is the
 * reverse of ApplianceActionType.ToActionName, so an action built here maps back to the name it
 * came from.
 */
using Torrito.Core.Appliances.Actions;
using Torrito.Core.ApplianceSpecification.DataModels;
using System;
namespace Torrito.Core.Appliances.Extensions
{
    public static class ActionNameExtension
    {
        public static ApplianceAction ToListApplianceAction(this ActionName actionName)
        {
            // A new action is created on each call, so a caller can change the returned object
            // without affecting later results. SetValue is never assigned here.
            ApplianceAction action = new ApplianceAction();
            switch (actionName)
            {
                case ActionName.processStartAction:
                    action.ApplianceActionType = ApplianceActionType.Start;
                    action.ApplianceActionStyle = ApplianceActionStyle.Orange;
                    action.LocalizationKey = "APP__HOTBUTTON_START";
                    return action;

                case ActionName.processStopAction:
                    action.ApplianceActionType = ApplianceActionType.Stop;
                    action.ApplianceActionStyle = ApplianceActionStyle.Orange;
                    action.LocalizationKey = "APP__HOTBUTTON_STOP";
                    return action;

                case ActionName.openDoorAction:
                    action.ApplianceActionType = ApplianceActionType.OpenDoor;
                    action.ApplianceActionStyle = ApplianceActionStyle.LightGrey;
                    action.LocalizationKey = "APP__DISHWASHER_DETAILS_VIEW_BUTTON_OPEN_DOOR_TITLE__INFO";
                    return action;

                case ActionName.actionLightOn:
                    action.ApplianceActionType = ApplianceActionType.LightOn;
                    action.ApplianceActionStyle = ApplianceActionStyle.LightGrey;
                    action.LocalizationKey = "APP__HOTBUTTON_LIGHT_ON";
                    return action;

                case ActionName.actionLightOff:
                    action.ApplianceActionType = ApplianceActionType.LightOff;
                    action.ApplianceActionStyle = ApplianceActionStyle.LightGrey;
                    action.LocalizationKey = "APP__HOTBUTTON_LIGHT_OFF";
                    return action;
            }
            // Reached for every ActionName without a case above, including names that _mapping
            // knows, such as switchOnAction. Callers must limit themselves to these five first.
            throw new ArgumentException(string.Format("No valid action {0} to map.", actionName));
        }
    }
}
