/*
 * Supplies the localized name and info text for each entry in a washer-dryer's program selection
 * list. Both lookups build a localization key from the program id. On DOP2-protocol devices the id
 * is first mapped from the domain-model id to the protocol id, and on other devices it is used
 * unchanged. The constructor only hands its arguments to the base selection view model.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Extensions;
using Torrito.Core.DomainMapping;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T24WasherDryer
{
    public class T24WasherDryerProgramSelectionViewModel : ProgrammSelectionViewModel<long>
    {
        public T24WasherDryerProgramSelectionViewModel(IMainThreadDispatcher mainThreadDispatcher, IRestClient client, Device device,  SelectionDelegate selDelegate, System.Collections.Generic.List<ProgrammSelectionItemViewModel<long>> presetItems) : base(mainThreadDispatcher, client, device, selDelegate, presetItems)
        {
        }

        /// <summary>
        /// Like the name lookup, the info key is built from the protocol id on DOP2
        /// devices.
        /// </summary>
        public override string GetProgrammIdInfoTranslation(int posProgramm)
        {
            if (CurrentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                posProgramm = WashingMachineDop2Mapper.GetProtocolIdByDomainModelId(posProgramm);
            }
            // For example, a non-DOP2 device with program 5 looks up
            // "WA__WA_PROGRAMMIDENUM__5__INFO". A DOP2 device uses whatever protocol id the mapper
            // returns in place of 5.
            return ("WA__WA_PROGRAMMIDENUM__" + posProgramm.ToString() + "__INFO").Localize();
        }

        /// <summary>
        /// Uses the same key scheme and DOP2 mapping as the info lookup, but without the "__INFO"
        /// suffix, so the name and the info text always refer to the same program number.
        /// </summary>
        public override string GetProgrammIdTranslation(int posProgramm)
        {
            if (CurrentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                posProgramm = WashingMachineDop2Mapper.GetProtocolIdByDomainModelId(posProgramm);
            }
            return ("WA__WA_PROGRAMMIDENUM__" + posProgramm.ToString()).Localize();
        }
    }
}
