/*
 * Names the actions a device can expose, and DeviceFunctions.Actions is keyed by it. Members are
 * numbered 0 to 15 in declaration order, so inserting one shifts the values of later members.
 */
namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public enum ActionName
    {
        processStartAction,
        processStartDelayAction,
        processStopAction,
        processPauseAction,
        openDoorAction,
        processStartDelayAbortAction,
        actionLightOn,
        actionLightOff,
        heightAdjustUp,
        heightAdjustDown,
        heightAdjustStop,
        switchOnAction,
        switchOffAction,
        changeProgrammAction,
        resetStateAction,
        wakeUpAction
    }
}
