using System;
using Android.Content;
using Torrito.Application.Base;

namespace Torrito.Application.Droid.Base
{
    /// <summary>
    /// The Android side of a module: the navigation entry it shows and the activity it opens.
    /// </summary>
    public interface IDroidModule
    {
        /// <summary>The portable module this one shows, or null for a module that has none.</summary>
        IModule Module { get; }

        string Title { get; }

        /// <summary>Opens the module's screen from the given context.</summary>
        void Show(Context context);
    }
}
