using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using System.Collections.Generic;
using Torrito.Application.Base.Services;


namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher
{
    /// <summary>
    /// G7000 dishwasher program selection view model.
    /// </summary>
    public class G7000ProgramSelectionViewModel : ProgrammSelectionViewModel<long>
    {
        #region c´tor
        /// <summary>
        /// Initializes a new instance of the <see cref="Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.G7000ProgramSelectionViewModel"/> class.
        /// </summary>
        /// <param name="mainThreadDispatcher">Main thread dispatcher.</param>
        /// <param name="client">Rest client.</param>
        /// <param name="device">Device.</param>
        /// <param name="selDelegate">Selected delegate.</param>
        /// <param name="presetItems">Preset items.</param>
        public G7000ProgramSelectionViewModel(IMainThreadDispatcher mainThreadDispatcher, IRestClient client, Device device, ProgrammSelectionViewModel<long>.SelectionDelegate selDelegate, List<ProgrammSelectionItemViewModel<long>> presetItems = null)
            : base(mainThreadDispatcher, client, device, selDelegate, presetItems)
        {
        }
        #endregion
        #region implemented abstract members ProgrammSelectionViewModel
        /// <summary>
        /// Gets the program Id info translation.
        /// </summary>
        /// <returns>The program Id info translation.</returns>
        /// <param name="posProgramm">Position programm.</param>
        public override string GetProgrammIdInfoTranslation(int posProgramm)
        {
            // The key is built from the program position, so program 3 gives
            // "GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__3__INFO"; each position needs a matching
            // localization entry.
            return string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}__INFO", posProgramm).Localize();
        }

        /// <summary>
        /// Same key without the "__INFO" suffix gives the program's display name rather than its
        /// description.
        /// </summary>
        public override string GetProgrammIdTranslation(int posProgramm)
        {
            return string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}", posProgramm).Localize();
        }
        #endregion
    }
}
