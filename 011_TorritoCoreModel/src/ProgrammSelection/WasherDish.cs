namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Shared definitions of washers and dishwashers, imported with "using static".
    /// </summary>
    public static class WasherDish
    {
    }
}
