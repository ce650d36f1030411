/*
 * Translates between the UI-level ApplianceActionType and the specification's ActionName and
 * PropertyName, and picks the boolean written for property-style actions. Action types tied to a
 * named action go through the shared _mapping table in both directions. Supercooling,
 * superfreezing and light toggles resolve to a property through ToPropertyName, and ToSetValue
 * supplies the value to write. The list helpers drop types that have no counterpart and merge
 * duplicates.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using System.Collections.Generic;
using System.Linq;
namespace Torrito.Core.Appliances.Extensions
{
    public static class ApplianceActionTypeExtension
    {
        /// <summary>
        /// Holds one entry per action type, and each ActionName also appears once, which the
        /// reverse lookup in ToApplianceActionType relies on. A repeated key would make the static
        /// initializer throw when the class is first used.
        /// </summary>
        private static Dictionary<ApplianceActionType, ActionName> _mapping = new Dictionary<ApplianceActionType, ActionName> { 
        { 
            ApplianceActionType.Start,
            ActionName.processStartAction
        }, 
        { 
            ApplianceActionType.Stop,
            ActionName.processStopAction
        }, 
        { 
            ApplianceActionType.LightOn,
            ActionName.actionLightOn
        }, 
        { 
            ApplianceActionType.LightOff,
            ActionName.actionLightOff
        }, 
        { 
            ApplianceActionType.OpenDoor,
            ActionName.openDoorAction
        }, 
        { 
            ApplianceActionType.SwitchOn,
            ActionName.switchOnAction
        }, 
        { 
            ApplianceActionType.SwitchOff,
            ActionName.switchOffAction
        }, 
        { 
            ApplianceActionType.DelayStartAction,
            ActionName.processStartDelayAction
        }, 
        { 
            ApplianceActionType.DelayedStartCancel,
            ActionName.processStartDelayAbortAction
        }, 
        { 
            ApplianceActionType.ChangeProgramm,
            ActionName.changeProgrammAction
        }, 
        { 
            ApplianceActionType.HeightAdjustUp,
            ActionName.heightAdjustUp
        }, 
        { 
            ApplianceActionType.HeightAdjustDown,
            ActionName.heightAdjustDown
        }, 
        { 
            ApplianceActionType.HeightAdjustStop,
            ActionName.heightAdjustStop
        }, 
        { 
            ApplianceActionType.ResetState,
            ActionName.resetStateAction
        }
     };

        public static HashSet<ActionName> ToActionNames(this List<ApplianceActionType> applianceActionTypes)
        {
            // Types without a mapping, such as StartSupercooling, are filtered out, and the
            // HashSet merges repeats: [Start, StartSupercooling, Start] gives
            // {processStartAction}. A null list throws from the LINQ query.
            return new HashSet<ActionName>(from a in applianceActionTypes where ToActionName(a).HasValue select ToActionName(a).Value);
        }

        public static ActionName? ToActionName(this ApplianceActionType applianceActionType)
        {
            if (_mapping.TryGetValue(applianceActionType, out ActionName actionName))
            {
                return new ActionName?(actionName);
            }
            return null;
        }

        public static ApplianceActionType? ToApplianceActionType(this ActionName actionName)
        {
            // Scans the table in order for a matching value. When nothing matches, FirstOrDefault
            // yields a default pair, so the result is the enum's zero value rather than null, and
            // HasValue is always true.
            return new ApplianceActionType?(_mapping.FirstOrDefault<KeyValuePair<ApplianceActionType, ActionName>>((KeyValuePair<ApplianceActionType, ActionName> x) => x.Value == actionName).Key);
        }

        public static HashSet<PropertyName> ToPropertyNames(this List<ApplianceActionType> applianceActionTypes)
        {
            // LightOn and LightOff both resolve to lightProp, so [LightOn, LightOff] yields a
            // single {lightProp}. Types that have no property are skipped.
            return new HashSet<PropertyName>(from p in applianceActionTypes where ToPropertyName(p).HasValue select ToPropertyName(p).Value);
        }

        public static PropertyName? ToPropertyName(this ApplianceActionType applianceActionType)
        {
            switch (applianceActionType)
            {
                case ApplianceActionType.StartSupercooling:
                case ApplianceActionType.StopSupercooling:
                    return new PropertyName?(PropertyName.superCoolingProp);

                case ApplianceActionType.StartSuperfreezing:
                case ApplianceActionType.StopSuperfreezing:
                    return new PropertyName?(PropertyName.superFreezingProp);

                case ApplianceActionType.LightOn:
                case ApplianceActionType.LightOff:
                    return new PropertyName?(PropertyName.lightProp);
            }
            return null;
        }

        public static object ToSetValue(this ApplianceActionType applianceActionType)
        {
            // Returns a boxed bool: true for the start and switch-on types, and false for their
            // stop counterparts. Every other type, for example SwitchOn or ResetState, returns
            // null.
            switch (applianceActionType)
            {
                case ApplianceActionType.Start:
                case ApplianceActionType.LightOn:
                case ApplianceActionType.OpenDoor:
                case ApplianceActionType.StartSupercooling:
                case ApplianceActionType.StartSuperfreezing:
                    return true;

                case ApplianceActionType.Stop:
                case ApplianceActionType.LightOff:
                case ApplianceActionType.StopSupercooling:
                case ApplianceActionType.StopSuperfreezing:
                    return false;
            }
            return null;
        }
    }
}
