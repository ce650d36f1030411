using Android.Content;
using Android.Support.V7.App;

namespace Torrito.Application.Droid.Base.Helpers
{
    /// <summary>
    /// The activity in the foreground; BaseActivity sets it when it resumes, so code outside the
    /// screens can start activities and show dialogs.
    /// </summary>
    public static class CurrentActivityHelper
    {
        public static AppCompatActivity CurrentActivity { get; set; }

        /// <summary>The foreground activity, else the application.</summary>
        public static Context CurrentContext => CurrentActivity ?? Android.App.Application.Context;
    }
}
