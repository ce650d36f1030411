namespace Torrito.Recipes.Services
{
    /// <summary>
    /// The HTML passed to Print comes from ITemplateService.
    /// </summary>
    public interface IPrintService
    {
        /// <summary>
        /// Platform specific implementation to print a given recipe
        /// </summary>
        void Print(string html, string title);
    }
}
