/*
 * Declares the service that opens a web address in a browser.
 */
namespace Torrito.Application.Base.Services
{
    public interface IBrowserService
    {
        void OpenBrowser(string url);
    }
}
