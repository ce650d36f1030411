/*
 * Models a toggle for one cooling status of a device, holding a label, an on flag and a loading
 * flag for binding, plus the device and status type it applies to. Each change to On notifies the
 * view and then passes the switch to the callback given at construction, so the owner can react to
 * the new state.
 */
using System;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Enums;

namespace Torrito.Recipes.ViewModels.Items.FridgePreparation
{
    public class CoolingSwitchViewModel : PropertyChangedBase
    {
        private string _label;
        private bool _on;
        private bool _isLoading;
        private Action<CoolingSwitchViewModel> _valueChanged;
        
        public string Label
        {
            get => _label;
            set
            {
                _label = value;
                RaisePropertyChanged(nameof(Label));
            }
        }
        public bool On
        {
            get => _on;
            set
            {
                _on = value;
                RaisePropertyChanged(nameof(On));
                _valueChanged?.Invoke(this);
            }
        }
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }
        public Device Device { get; }
        public StatusEnum Type { get; }       

        public CoolingSwitchViewModel(StatusEnum type, string label, bool on, Action<CoolingSwitchViewModel> valueChanged, Device device)
        {
            Label = label;
            // On is set before _valueChanged is assigned, so the callback is still null here and
            // the initial value does not trigger it.
            On = on;
            Type = type;

            // Callback and device are required; a null for either throws, after Label and On have
            // already been set.
            _valueChanged = valueChanged ?? throw new ArgumentNullException(nameof(valueChanged));
            Device = device ?? throw new ArgumentNullException(nameof(device));
        }
    }
}
