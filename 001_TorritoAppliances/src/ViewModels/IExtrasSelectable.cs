using System;
using System.Collections.Generic;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// to get selected extra and unselected tempco and vice versa
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IExtrasSelectable<T> where T : struct, IComparable
    {
        /// <summary>
        /// Selecting an extra may change the selection of others in the list.
        /// </summary>
        List<ProgramExtraItemViewModel<T>> Extras { get; set; }
            
        void SelectExtra(T selectedType);

    }
}
