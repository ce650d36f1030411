/*
 * Supplies tumble-dryer program names and info texts to the shared program selection view model by
 * building a localization key from the program number and looking it up; construction and
 * selection come from the base class.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using System;
using System.Collections.Generic;

namespace Torrito.Appliances.ViewModels
{
  /// <summary>
  /// T2TumbleDryerProgrammSelectionViewModel overrides all methods that are unique the T2 Dryer Type
  /// Most methods inherited are generic
  /// </summary>
  public class T2TumbleDryerProgrammSelectionViewModel : ProgrammSelectionViewModel<long>
  {
    public T2TumbleDryerProgrammSelectionViewModel(IMainThreadDispatcher mainThreadDispatcher, IRestClient client, Device device, SelectionDelegate selDelegate, List<ProgrammSelectionItemViewModel<long>> presetItems = null)
        : base(mainThreadDispatcher, client, device, selDelegate,presetItems)
    { 
      
    }

        public override string GetProgrammIdInfoTranslation(int posProgramm)
        {
            // Example: program 5 gives the key TR__APPDATAPROGRAMMWAHLPROGRAMMIDENUM__5__INFO
            // before Localize runs.
            var translationString = string.Format("TR__APPDATAPROGRAMMWAHLPROGRAMMIDENUM__{0}__INFO", posProgramm).Localize();
            return translationString;
        }

    public override string GetProgrammIdTranslation(int posProgramm)
    {

     // The same key without the __INFO suffix; the number is used as given, with no protocol
     // mapping.
     var translationString = string.Format("TR__APPDATAPROGRAMMWAHLPROGRAMMIDENUM__{0}", posProgramm).Localize();
      return translationString;

    }
  }
}
