namespace Torrito.Application.Base.Interfaces
{
    /// <summary>An item of a multi-column list that names the column it prefers.</summary>
    public interface IColumnPreferring
    {
        int PreferredColumn { get; }

        bool PrefersFullSpan { get; }
    }
}
