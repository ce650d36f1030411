/*
 * Names three login screen states: login, password request, request success.
 */
namespace Torrito.Startup.Enums
{
    public enum StartupLoginFragmentsEnum
    {
        Login,
        RequestNewPassword,
        RequestNewPasswordSuccessful
    }
}
