namespace Torrito.Appliances.ViewModels
{
    using System.Threading.Tasks;

    /// <summary>
    /// Interface providing methods and properties to set counting of tabs in device details
    /// </summary>
    public interface ITabCountSelectable
    {
        /// <summary>
        /// Method to set the tab count, can return false if value cannot be applied
        /// </summary>
        /// <param name="newTabCount">Wanted new tab count</param>
        /// <returns>True if accepted, false if not</returns>
        Task<bool> SelectTabCount(int newTabCount);

        /// <summary>
        /// Gets or sets the tab count.
        /// </summary>
        /// <value>The tab count.</value>
        int TabCount { get; set; }


    }
}
