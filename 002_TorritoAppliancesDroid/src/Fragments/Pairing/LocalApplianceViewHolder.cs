/*
 * Row holder for appliances found on the local network. It shows the record's model name, with a
 * localized appliance name in front for records whose host type is Appliance.
 */
using System;
using Android.Locations;
using Android.Views;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Appliances.Services.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class LocalApplianceViewHolder : BasePairingViewHolder<MDNSRecordTorrito>
    {
        /// <summary>
        /// Built once per view holder from the pairing configuration registered for
        /// AppliancesModule, so that module must be registered before any row is created.
        /// </summary>
        PairingConfigurationService ConfigurationService = new PairingConfigurationService(ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingConfiguration);

        public LocalApplianceViewHolder(View itemView, Action<bool, MDNSRecordTorrito> itemSelected) : base(itemView, itemSelected) {; }
        public override void Update(MDNSRecordTorrito item, bool selected)
        {
            base.Update(item, selected);
            TitleView.Text = GetApplianceName(item);
        }

        private string GetApplianceName(MDNSRecordTorrito record)
        {
            var componentName = record.ApplianceModelName;
            var applianceName = string.Empty;
            // Only records of the Appliance host type get the localized name in front, for
            // example "<appliance> <model>"; the others show the model name only.
            if (record.HostType == HostType.Appliance)
            {
                // The lookup and localization run on every bind, so a recycled row always gets the
                // name for its current record.
                applianceName = ConfigurationService.GetApplianceLocalization(record).Localize();
                return $"{applianceName} {componentName}";
            }
            else
            {
                return componentName;
            }
        }
    }
}
