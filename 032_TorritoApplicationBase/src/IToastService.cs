namespace Torrito.Application.Base
{
    /// <summary>
    /// Shows short messages to the user.
    /// </summary>
    public interface IToastService
    {
        void Toast(string message);

        /// <summary>Tells the user that an action is not available in demo mode.</summary>
        void ShowDemoModeToast();
    }
}
