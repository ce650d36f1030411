/*
 * Answers pairing-flow lookups against the one PairingConfiguration held for the service's
 * lifetime: which appliance entries exist, their sorted model names, and which pairing views,
 * images and localization keys apply. Most lookups match an entry by exact type set (SetEquals)
 * plus subtype. The two localization lookups match by superset or single-type containment instead,
 * so they can pick entries the others would not. Views are resolved per model first and fall back
 * to the appliance-level list, and image names and string keys are then read from the view
 * GetPairingView returns.
 */
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Model.Enums;
using System.Collections.Generic;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.Services.Pairing
{
  public class PairingConfigurationService
  {
    /// <summary>
    /// Set only by the constructor; every public method reads its AppliancesConfigurations list.
    /// </summary>
    private PairingConfiguration _configuration;

    public PairingConfigurationService( PairingConfiguration configuration )
    {
      _configuration = configuration;
    }

    public List<ApplianceSelection> GetAppliances()
    {
      var appliances = new List<ApplianceSelection>();
      foreach ( var appliance in _configuration.AppliancesConfigurations )
      {
        // Each entry becomes one selection with HostType.Appliance and its key already localized,
        // kept in configuration order.
        appliances.Add( new ApplianceSelection( appliance.LocalizationKey.Localize(),
                                                appliance.ApplianceTypeEnums,
                                                HostType.Appliance, appliance.ApplianceSubTypeEnum ) );
      }
      return appliances;
    }

    public bool ApplianceModelsExists( ApplianceSelection appliance )
    {
      // True only when an entry has the same type set, order ignored, plus the same subtype and a
      // non-null Models list. For example, {A,B} matches {B,A} but not {A}.
      return
        _configuration.AppliancesConfigurations.Exists( a => a.ApplianceTypeEnums.SetEquals( appliance.TypeEnums ) &&
                                                             a.ApplianceSubTypeEnum == appliance.SubTypeEnum &&
                                                             a.Models != null );
    }

    public List<string> GetApplianceModelsSortedAscending( ApplianceSelection appliance )
    {
      List<string> modelNames = new List<string>();
      // Should only select one appliance with matching type and subtype
      var applianceTypeConfig =
        _configuration.AppliancesConfigurations.Find(
          a => a.ApplianceTypeEnums.SetEquals( appliance.TypeEnums ) &&
               a.ApplianceSubTypeEnum == appliance.SubTypeEnum &&
               a.Models != null );
      // Gives null, not an empty list, under exactly the condition where ApplianceModelsExists
      // returns false.
      if ( applianceTypeConfig == null )
      {
        return null;
      }
      else
      {
        foreach ( var applianceModelConfig in applianceTypeConfig.Models )
        {
          foreach ( var modelName in applianceModelConfig.Names )
          {
            modelNames.Add( modelName );
          }
        }
      }
      // Names from all model groups are merged and sorted with the default string comparison; a
      // name listed in two groups appears twice.
      modelNames.Sort();
      return modelNames;
    }

    public bool ApplianceDetailPairingViewsExist( ApplianceSelection appliance )
    {
      // Requires an appliance-level Views list. The view lookup can still be satisfied by a
      // per-model view when the selection carries a ModelName.
      return ApplianceViewsExist( appliance ) &&
             GetPairingView( "EnableApplianceNetworkingViewModel", appliance ) != null;
    }

    public bool ApplianceModelDetailPairingViewsExist( ApplianceSelection appliance, string modelName )
    {
      if ( ApplianceModelViewsExist( appliance ) )
      {
        // A copy carries the model name into GetPairingView, so the per-model views are tried
        // first without changing the caller's selection.
        var applianceModelToCheck = new ApplianceSelection( appliance.ApplianceName, appliance.TypeEnums, appliance.HostType, appliance.SubTypeEnum );
        applianceModelToCheck.ModelName = modelName;
        return GetPairingView( "EnableApplianceNetworkingViewModel", applianceModelToCheck ) != null;
      }
      return false;
    }

    public string GetApplianceLocalization( ApplianceSelection appliance )
    {
      // There is called a few times, only needs to find the first one
      var selectedAppliance = _configuration.AppliancesConfigurations.Find( a => a.ApplianceTypeEnums.IsSupersetOf( appliance.TypeEnums ) && a.ApplianceSubTypeEnum == appliance.SubTypeEnum );
      return selectedAppliance?.LocalizationKey;
    }

    // Overload Method which serves the functionality for appliance discovery.
    public string GetApplianceLocalization( MDNSRecordTorrito appliance )
    {
      // There is called a few times, only needs to find the first one
      var selectedAppliance = _configuration.AppliancesConfigurations.Find( a => a.ApplianceTypeEnums.Contains( appliance.DeviceType ) && a.ApplianceSubTypeEnum == appliance.DeviceSubType );
      return selectedAppliance?.LocalizationKey;
    }

    public PairingView GetPairingView( string viewID, ApplianceSelection appliance )
    {
      // This match needs neither Models nor Views, so the first entry with equal types and subtype
      // is used even if it has neither.
      var selectedApplianceConfig =
        _configuration.AppliancesConfigurations.Find(
          a => a.ApplianceTypeEnums.SetEquals( appliance.TypeEnums ) &&
               a.ApplianceSubTypeEnum == appliance.SubTypeEnum );

      PairingView pairingView = null;
      if ( appliance.ModelName != null && selectedApplianceConfig?.Models != null )
      {
        foreach ( var applianceModelConfig in selectedApplianceConfig.Models )
        {
          foreach ( var modelName in applianceModelConfig.Names )
          {
            // The loops do not stop on a hit, so a name listed in several groups takes its result
            // from the last of them.
            if ( modelName.Equals( appliance.ModelName ) )
            {
              pairingView = applianceModelConfig.Views?.Find( v => v.ID.Equals( viewID ) );
            }
          }
        }
      }

      // Falls back to appliance-level views when there is no ModelName, no matching model, or the
      // model's views lack the ID.
      if ( pairingView == null )
      {
        pairingView = selectedApplianceConfig?.Views?.Find( v => v.ID.Equals( viewID ) );
      }
      return pairingView;
    }

    public string GetImageName( PairingView view, string imageID )
    {
      if ( view == null )
      {
        return null;
      }
      // Gives null for a null view, a missing list or an unknown ID; IDs compare with
      // case-sensitive string Equals.
      var image = view.Images?.Find( i => i.ID.Equals( imageID ) );
      return image?.ImageName;
    }

    public string GetLocalizationKey( PairingView view, string stringID )
    {
      if ( view == null )
      {
        return null;
      }

      var localizable = view.Localizations?.Find( l => l.ID.Equals( stringID ) );
      return localizable?.LocalizationKey;
    }

    private bool ApplianceViewsExist( ApplianceSelection appliance )
    {
      return
        _configuration.AppliancesConfigurations.Exists( a => a.ApplianceTypeEnums.SetEquals( appliance.TypeEnums ) &&
                                                             a.ApplianceSubTypeEnum == appliance.SubTypeEnum &&
                                                             a.Views != null );
    }

    private bool ApplianceModelViewsExist( ApplianceSelection appliance )
    {
      var applianceModelConfigs =
        _configuration.AppliancesConfigurations.Find( a => a.ApplianceTypeEnums.SetEquals( appliance.TypeEnums ) &&
                                                           a.ApplianceSubTypeEnum == appliance.SubTypeEnum &&
                                                           a.Models != null )?.Models;
      if ( applianceModelConfigs == null )
      {
        return false;
      }
      // Only groups with a Views list count, and a null ModelName never equals a configured name,
      // so it yields false.
      var applianceModelConfigsWithViews = applianceModelConfigs.FindAll( m => m.Views != null );
      foreach ( var applianceModelConfig in applianceModelConfigsWithViews )
      {
        foreach ( var modelName in applianceModelConfig.Names )
        {
          if ( modelName.Equals( appliance.ModelName ) )
          {
            return true;
          }
        }
      }
      return false;
    }
  }
}
