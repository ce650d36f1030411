/*
 * Program selection list for CM7 coffee makers that builds on the general selection view model
 * with the app-wide main-thread dispatcher and supplies its own text keys.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using System.Collections.Generic;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items
{
    public class CM7CoffeeMakerProgrammSelectionViewModel : ProgrammSelectionViewModel<long>
    {
        #region Construction

        public CM7CoffeeMakerProgrammSelectionViewModel(IRestClient client, Device device, SelectionDelegate selDelegate, List<ProgrammSelectionItemViewModel<long>> presetItems) : base(GlobalAppContext.Instance.MainThreadDispatcher, client, device, selDelegate, presetItems)
        {
        }
        #endregion

        #region Texts

        /// <summary>
        /// Both text keys are formed from the program position; the info variant appends an _INFO
        /// suffix to the same key before localizing.
        /// </summary>
        public override string GetProgrammIdInfoTranslation(int posProgramm)
        {
            return $"...{posProgramm}_INFO".Localize();
        }

        public override string GetProgrammIdTranslation(int posProgramm)
        {
            return $"...{posProgramm}".Localize();
        }
        #endregion
    }
}
