using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Torrito.Core.ComponentModel
{
    /// <summary>
    /// Base of the bindable item view models: raises <see cref="PropertyChanged"/> for a property.
    /// </summary>
    public abstract class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
