using System;
using Android.Content;
using Torrito.Application.Base;

namespace Torrito.Application.Droid.Base
{
    /// <summary>
    /// A Droid module that shows the portable module <typeparamref name="TModule"/> in the activity
    /// that <see cref="ActivityType"/> names.
    /// </summary>
    public abstract class BaseDroidModule<TModule> : IDroidModule where TModule : class, IModule
    {
        protected BaseDroidModule(TModule module)
        {
            Module = module;
        }

        public TModule Module { get; }

        IModule IDroidModule.Module => Module;

        public virtual string Title => Module?.Title;

        /// <summary>The activity that this module opens.</summary>
        protected abstract Type ActivityType { get; }

        /// <summary>Opens the module's screen from the activity in the foreground.</summary>
        public void Show()
        {
            Show(Helpers.CurrentActivityHelper.CurrentContext);
        }

        public virtual void Show(Context context)
        {
            var intent = new Intent(context, ActivityType);
            if (!(context is Android.App.Activity))
            {
                intent.AddFlags(ActivityFlags.NewTask);
            }

            context.StartActivity(intent);
        }
    }
}
