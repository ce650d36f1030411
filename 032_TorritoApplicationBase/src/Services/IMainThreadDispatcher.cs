using System;

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// Runs an action on the UI thread of the platform.
    /// </summary>
    public interface IMainThreadDispatcher
    {
        void Invoke(Action action);
    }
}
