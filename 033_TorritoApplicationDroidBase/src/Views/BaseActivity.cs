using System;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Torrito.Application.Droid.Base.Helpers;

namespace Torrito.Application.Droid.Base.Views
{
    /// <summary>
    /// Base of the app's activities: it is the current activity while it is in the foreground and
    /// wires its view events while it is resumed.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        public BaseActivity()
        {
        }

        protected BaseActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CurrentActivityHelper.CurrentActivity = this;
        }

        protected override void OnResume()
        {
            base.OnResume();
            CurrentActivityHelper.CurrentActivity = this;
            RegisterEvents();
        }

        protected override void OnPause()
        {
            UnregisterEvents();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            if (CurrentActivityHelper.CurrentActivity == this)
            {
                CurrentActivityHelper.CurrentActivity = null;
            }

            base.OnDestroy();
        }

        /// <summary>The home button goes back.</summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null && item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>Subscribes the view events; runs on each resume.</summary>
        protected virtual void RegisterEvents()
        {
        }

        /// <summary>Drops the view events; runs on each pause.</summary>
        protected virtual void UnregisterEvents()
        {
        }
    }
}
