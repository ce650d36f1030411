using Torrito.Core.ApplianceSpecification.DataModels;
using System.Collections.Generic;
using System.Linq;
namespace Torrito.Core.Appliances.Extensions
{
    public static class ApplianceActionTypeExtension
    {
        private static Dictionary<ApplianceActionType, ActionName> _mapping = new Dictionary<ApplianceActionType, ActionName> { 
        { 
            ApplianceActionType.Start,
            ActionName.ProgramStart
        }, 
        { 
            ApplianceActionType.Stop,
            ActionName.ProgramStop
        }, 
        { 
            ApplianceActionType.LightOn,
            ActionName.LightOn
        }, 
        { 
            ApplianceActionType.LightOff,
            ActionName.LightOff
        }, 
        { 
            ApplianceActionType.OpenDoor,
            ActionName.OpenDoor
        }, 
        { 
            ApplianceActionType.SwitchOn,
            ActionName.SwitchOn
        }, 
        { 
            ApplianceActionType.SwitchOff,
            ActionName.SwitchOff
        }, 
        { 
            ApplianceActionType.DelayStartAction,
            ActionName.DelayedStart
        }, 
        { 
            ApplianceActionType.DelayedStartCancel,
            ActionName.CancelDelayedStart
        }, 
        { 
            ApplianceActionType.ChangeProgramm,
            ActionName.ChangeProgram
        }, 
        { 
            ApplianceActionType.HeightAdjustUp,
            ActionName.HeightAdjustmentUp
        }, 
        { 
            ApplianceActionType.HeightAdjustDown,
            ActionName.HeightAdjustmentDown
        }, 
        { 
            ApplianceActionType.HeightAdjustStop,
            ActionName.HeightAdjustmentStop
        }, 
        { 
            ApplianceActionType.ResetState,
            ActionName.Timer
        }
     };

        public static HashSet<ActionName> ToActionNames(this List<ApplianceActionType> applianceActionTypes)
        {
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
            return new ApplianceActionType?(_mapping.FirstOrDefault<KeyValuePair<ApplianceActionType, ActionName>>((KeyValuePair<ApplianceActionType, ActionName> x) => x.Value == actionName).Key);
        }

        public static HashSet<PropertyName> ToPropertyNames(this List<ApplianceActionType> applianceActionTypes)
        {
            return new HashSet<PropertyName>(from p in applianceActionTypes where ToPropertyName(p).HasValue select ToPropertyName(p).Value);
        }

        public static PropertyName? ToPropertyName(this ApplianceActionType applianceActionType)
        {
            switch (applianceActionType)
            {
                case ApplianceActionType.StartSupercooling:
                case ApplianceActionType.StopSupercooling:
                    return new PropertyName?(PropertyName.SuperCooling);

                case ApplianceActionType.StartSuperfreezing:
                case ApplianceActionType.StopSuperfreezing:
                    return new PropertyName?(PropertyName.SuperFreezing);

                case ApplianceActionType.LightOn:
                case ApplianceActionType.LightOff:
                    return new PropertyName?(PropertyName.Light);
            }
            return null;
        }

        public static object ToSetValue(this ApplianceActionType applianceActionType)
        {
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
