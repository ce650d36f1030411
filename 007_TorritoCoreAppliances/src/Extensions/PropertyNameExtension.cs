/*
 * Builds the toggle button for a boolean-style property by choosing the opposite of its current
 * state: an inactive property gets its start or on action, and an active one gets its stop or off
 * action. The chosen types map back to the same property through
 * ApplianceActionTypeExtension.ToPropertyName.
 */
using Torrito.Core.Appliances.Actions;
using Torrito.Core.ApplianceSpecification.DataModels;
using System;
namespace Torrito.Core.Appliances.Extensions
{
    public static class PropertyNameExtension
    {
        public static ApplianceAction ToListApplianceAction(this PropertyName propertyName, bool active, object value = null, ApplianceActionStyle style = ApplianceActionStyle.LightGrey)
        {
            // SetValue and style are applied before the property is checked. Every returned action
            // therefore carries the caller's value, which is null by default, and LightGrey unless
            // the caller passes another style.
            ApplianceAction action = new ApplianceAction {
                SetValue = value,
                ApplianceActionStyle = style
            };
            if (!active)
            {
                switch (propertyName)
                {
                    case PropertyName.superCoolingProp:
                        action.ApplianceActionType = ApplianceActionType.StartSupercooling;
                        action.LocalizationKey = "APP__HOTBUTTON_SUPERCOOLING_ON";
                        return action;

                    case PropertyName.superFreezingProp:
                        action.ApplianceActionType = ApplianceActionType.StartSuperfreezing;
                        action.LocalizationKey = "APP__HOTBUTTON_SUPERFREEZING_ON";
                        return action;

                    case PropertyName.lightProp:
                        action.ApplianceActionType = ApplianceActionType.LightOn;
                        action.LocalizationKey = "APP__HOTBUTTON_LIGHT_ON";
                        return action;
                }
                throw new ArgumentException(string.Format("No valid action {0} to map.", propertyName));
            }
            // Reached only when active is true. For example, lightProp with active true yields
            // LightOff and the LIGHT_OFF key, and ToSetValue gives false for that type.
            switch (propertyName)
            {
                case PropertyName.superCoolingProp:
                    action.ApplianceActionType = ApplianceActionType.StopSupercooling;
                    action.LocalizationKey = "APP__HOTBUTTON_SUPERCOOLING_OFF";
                    return action;

                case PropertyName.superFreezingProp:
                    action.ApplianceActionType = ApplianceActionType.StopSuperfreezing;
                    action.LocalizationKey = "APP__HOTBUTTON_SUPERFREEZING_OFF";
                    return action;

                case PropertyName.lightProp:
                    action.ApplianceActionType = ApplianceActionType.LightOff;
                    action.LocalizationKey = "APP__HOTBUTTON_LIGHT_OFF";
                    return action;
            }
            // Any property other than these three throws, whichever state was passed.
            throw new ArgumentException(string.Format("No valid action {0} to map.", propertyName));
        }
    }
}
