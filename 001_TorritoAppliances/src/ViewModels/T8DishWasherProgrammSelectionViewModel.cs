/*
 * Gives dishwasher program names and info texts to the shared program selection view model by
 * localizing a key built from the program number. It builds the same keys as the T7 dishwasher
 * view model, so both show the same text for a given number.
 */
using System;
using System.Collections.Generic;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;


namespace Torrito.Appliances.ViewModels
{
  /// <summary>
  /// T8DishWasherProgrammSelectionViewModel overrides all methods that are unique the T8 DishWasher Type
  /// Most methods inherited are generic
  /// </summary>
  public class T8DishWasherProgrammSelectionViewModel : ProgrammSelectionViewModel<long>
    {

        public T8DishWasherProgrammSelectionViewModel(IMainThreadDispatcher mainThreadDispatcher, IRestClient client, Device device, SelectionDelegate selDelegate, List<ProgrammSelectionItemViewModel<long>> presetItems = null)
            : base(mainThreadDispatcher, client, device, selDelegate,presetItems)
        { 
            
        }

        public override string GetProgrammIdInfoTranslation(int posProgramm)
        {
            // Program 3 looks up GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__3__INFO; the number goes in
            // unchanged.
            var translationString = string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}__INFO", posProgramm).Localize();
            return translationString;
        }

        public override string GetProgrammIdTranslation(int posProgramm)
      {
        // Name lookup, using the same key without __INFO.
        var translationString = string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}", posProgramm).Localize();
        return translationString;
      }
    }
}
