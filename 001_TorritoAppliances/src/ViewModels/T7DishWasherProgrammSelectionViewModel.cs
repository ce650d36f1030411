/*
 * Gives dishwasher program names and info texts to the shared program selection view model, each
 * looked up from a localization key built on the program number; construction and selection come
 * from the base class.
 */
using System;
using System.Collections.Generic;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;

namespace Torrito.Appliances.ViewModels
{
  /// <summary>
  /// T7DishWasherProgrammSelectionViewModel overrides all methods that are unique the T7 DishWasher Type
  /// Most methods inherited are generic
  /// </summary>
  public class T7DishWasherProgrammSelectionViewModel : ProgrammSelectionViewModel<long>
  {
    public T7DishWasherProgrammSelectionViewModel(IMainThreadDispatcher mainThreadDispatcher, IRestClient client, Device device, SelectionDelegate selDelegate, List <ProgrammSelectionItemViewModel<long>> presetItems = null)
      : base(mainThreadDispatcher, client, device, selDelegate,presetItems)
    { 
      
    }


        public override string GetProgrammIdInfoTranslation(int posProgramm)
        {
            // For program 12 the key is GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__12__INFO; the number
            // is not remapped by protocol.
            var translationString = string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}__INFO", posProgramm).Localize();
            return translationString;
        }

    public override string GetProgrammIdTranslation(int posProgramm)
    {
      // The name key is the info key without the __INFO suffix.
      var translationString = string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}", posProgramm).Localize();
      return translationString;
    }
  }
}
