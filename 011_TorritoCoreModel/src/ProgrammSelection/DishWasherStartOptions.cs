/*
 * Lists dishwasher start modes, numbered zero to three.
 */
namespace Torrito.Core.Model.ProgrammSelection
{
    public enum DishWasherStartOptions
    {
        /// <summary>
        /// Normal is 0, the default value.
        /// </summary>
        Normal,
        EcoStart,
        SmartStart,
        DelayedStart
    }
}
