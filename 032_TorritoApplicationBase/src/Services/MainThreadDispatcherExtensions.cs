using System;
using System.Threading;
using Torrito.Application.Base.Services;

namespace Torrito.Application.Base
{
    public static class MainThreadDispatcherExtensions
    {
        /// <summary>
        /// Runs the action on the UI thread, unless the token is cancelled before it gets there.
        /// </summary>
        public static void Invoke(this IMainThreadDispatcher dispatcher, Action action, CancellationToken cancellationToken)
        {
            dispatcher.Invoke(() =>
            {
                if (!cancellationToken.IsCancellationRequested)
                {
                    action?.Invoke();
                }
            });
        }
    }
}
