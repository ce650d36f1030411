using System;
using System.Collections.Generic;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Extensions;

namespace Torrito.Appliances.ViewModels
{
  /// <summary>
  /// T1WashingMachineProgrammSelectionViewModel overrides all methods that are unique the T1 WashingMachine Type
  /// Most methods inherited are generic
  /// </summary>
  public class T1WashingMachineProgrammSelectionViewModel : ProgrammSelectionViewModel<long>
  {
    public T1WashingMachineProgrammSelectionViewModel(IMainThreadDispatcher mainThreadDispatcher,IRestClient client, Device device, SelectionDelegate selDelegate, List<ProgrammSelectionItemViewModel<long>> presetItems=null)
      : base(mainThreadDispatcher,client, device, selDelegate, presetItems)
    { 
      
    }

        /// <summary>
        /// The info text uses the same number as the name lookup below, mapped on the newer
        /// protocol.
        /// </summary>
        public override string GetProgrammIdInfoTranslation(int posProgramm)
    {
        if (CurrentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
        {
          posProgramm = WashingMachineDop2Mapper.GetProtocolIdByDomainModelId(posProgramm);
        }
        var translationString = string.Format("WA__WA_PROGRAMMIDENUM__{0}__INFO", posProgramm).Localize();
      return translationString;
    }

    public override string GetProgrammIdTranslation(int posProgramm)
    {
      // Only devices on the newer protocol need the domain number mapped to the protocol id; older
      // devices use the number as it is.
      if (CurrentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
      {
        // The resource key is built from the mapped id, so the name lookup must run after this
        // mapping.
        posProgramm = WashingMachineDop2Mapper.GetProtocolIdByDomainModelId(posProgramm);
      }

      // Name key is the prefix plus the number, e.g. 5 gives WA__WA_PROGRAMMIDENUM__5.
      var translationString = string.Format("WA__WA_PROGRAMMIDENUM__{0}", posProgramm).Localize();
      return translationString;

    }
  }
}
