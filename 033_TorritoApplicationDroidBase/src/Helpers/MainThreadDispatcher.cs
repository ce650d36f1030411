/*
 * Invoke hands any action to the UI thread: it runs inline when the caller is already on the main
 * looper and is posted otherwise.
 */
using System;
using Android.OS;
using Torrito.Application.Base.Services;

namespace Torrito.Application.Droid.Base.Helpers
{
    /// <summary>Runs actions on the main looper, through a handler.</summary>
    public class MainThreadDispatcher : IMainThreadDispatcher
    {
        private readonly Handler _handler = new Handler(Looper.MainLooper);

        public void Invoke(Action action)
        {
            if (action == null)
            {
                return;
            }

            // Running inline keeps a main-thread caller's order, while a posted action runs later.
            if (Looper.MyLooper() == Looper.MainLooper)
            {
                action();
                return;
            }

            _handler.Post(action);
        }
    }
}
