using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Torrito.Core.ComponentModel
{
    /// <summary>
    /// Base of the bindable item view models: raises <see cref="PropertyChanged"/> for a property;
    /// a view model that holds subscriptions or timers releases them in <see cref="Dispose"/>.
    /// </summary>
    public abstract class PropertyChangedBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
        }
    }
}
