/*
 * Lists target states as int values from zero to two.
 */
namespace Torrito.Core.Model.Enums
{
    public enum TargetState : int
    {
        None,
        ShowFillLevel,
        /// <summary>
        /// START takes the value 2.
        /// </summary>
        START,
    }
}
