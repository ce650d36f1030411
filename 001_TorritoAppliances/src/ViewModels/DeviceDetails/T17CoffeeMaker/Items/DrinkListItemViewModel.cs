/*
 * List entry for one drink program that derives its DrinkType, icon name and position index from
 * ProgramId. The parameterless constructor makes an empty placeholder, which is never enabled.
 */
using System;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Application.Base;
namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items
{
    public class DrinkListItemViewModel : ProgrammSelectionItemViewModel<long>
    {
        #region !! Properties

        public int Index { get; }

        public string IconName
        {
            get
            {
                return DrinkTypeHelper.ToIconName(Type);
            }
        }

        /// <summary>
        /// Type via ProgramId
        /// </summary>
        public DrinkType Type
        {
            get
            {
                return (DrinkType)this.ProgramId;
            }
        }

        /// <summary>
        /// The setter forces false while IsEmpty is true and raises a change notification on every
        /// assignment.
        /// </summary>
        private bool _isEnabled;
        public bool IsEnabled {
            get
            {
                return this._isEnabled;
            }
            set
            {
                this._isEnabled = !IsEmpty && value;
                OnPropertyChanged();
            }
        }

        public bool IsEmpty { get; }
        #endregion

        #region !! Construction

        /// <summary>
        /// Placeholder entry: disabled, empty, with a fixed program id; Index is not assigned and
        /// stays 0.
        /// </summary>
        public DrinkListItemViewModel() : base(GlobalAppContext.Instance.MainThreadDispatcher)
        {
            this.IsEnabled = false;
            this.IsEmpty = true;
            this.ProgramId = 24000L;
        }

        public DrinkListItemViewModel(long id, string text, bool isEnabled = true, bool isEmpty = false) : base(GlobalAppContext.Instance.MainThreadDispatcher)
        {
            this.ProgramId = id;
            this.ProgramText = text;
            // IsEmpty is set before IsEnabled, so an item built with isEmpty true is never enabled.
            this.IsEmpty = isEmpty;
            this.IsEnabled = isEnabled;
            // Index is computed last, after ProgramId is set, because Type reads ProgramId.
            this.Index = DrinkTypeHelper.TypeToIndex(this.Type);
        }
        #endregion

    }
}
