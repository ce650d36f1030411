/*
 * Button item inside a formulation step that holds a program id, a title and a send command that
 * its owner sets. The title, loading flag and active flag notify bindings when they change. Each
 * instance gets a fresh Guid, so it can be told apart from other buttons.
 */
using Torrito.Application.Base.Interfaces;
using System;
using System.Windows.Input;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class FormulationStepSendToApplianceButtonViewModel : BaseFormulationStepItemViewModel
    {
        /// <summary>
        /// The type is nullable, but the constructor always assigns a value.
        /// </summary>
        public readonly int? ProgramId;

        private string _title;

        private bool _isLoading;

        private bool _isActive;

        public string FabricationNumber { get; set; }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public ICommand SendCommand { get; set; }

        public Guid Id { get; }

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                // Returning early on an equal value means no change notice is raised when nothing
                // changed.
                if (_isLoading == value)
                {
                    return;
                }
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive == value)
                {
                    return;
                }
                _isActive = value;
                RaisePropertyChanged(nameof(IsActive));
            }
        }

        public FormulationStepSendToApplianceButtonViewModel(string title, int programId, int formulationSteNumber, bool hasImage, bool preferredFullSpan) : base(formulationSteNumber, hasImage, 1, preferredFullSpan)
        {
            Title = title;
            // A new Guid is made on each construction, so two buttons for the same program still
            // differ.
            Id = Guid.NewGuid();
            ProgramId = programId;
            IsLoading = false;
            IsActive = false;
        }
    }
}
