namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Common type of every programme selection (washing machine, dryer, dishwasher). The cloud
    /// device connection reads and writes selections constrained to this type.
    /// </summary>
    public interface IBaseProgrammSelection
    {
    }
}
