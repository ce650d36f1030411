/*
 * Declares one start-up check about accepting terms of use and data protection.
 */
namespace Torrito.Application.Base.Services
{
    public interface IStartupService
    {
        bool NeedsToAcceptTermsOfUseAndDataProtectionByDate();
    }
}
