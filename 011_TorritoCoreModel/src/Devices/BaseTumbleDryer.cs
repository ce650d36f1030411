/*
 * Extends DeviceDetails with tumble-dryer options, the drying step, two eco feedback figures and
 * four info flags, each held in a DomainProperty wrapper that carries a value plus writable and
 * visible flags. The constructor creates every one of these wrappers, so none is null after
 * construction, and each starts neither writable nor visible.
 */
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Devices
{
    public class BaseTumbleDryer : DeviceDetails
    {
        public DomainProperty<bool> ExtraGentle { get; set; }

        public DomainProperty<bool> ExtraShort { get; set; }

        public DomainProperty<bool> ExtraSanitize { get; set; }

        public DomainProperty<bool> ExtraRefresh { get; set; }

        public DomainProperty<bool> ExtraAutomaticLoadControl { get; set; }

        public DomainProperty<bool> ExtraEco { get; set; }

        public DomainProperty<bool> ExtraAntiCrease { get; set; }

        public DomainProperty<long> DryingStep { get; set; }

        public DomainProperty<int> EcoFeedBackEnegeryConsumptionCurrent { get; set; }

        public DomainProperty<int> EcoFeedBackEnegeryForeCast { get; set; }

        /// <summary>
        /// All signal info propId starts
        /// </summary>
        public DomainProperty<bool> HasSignalInfo { get; set; }

        public DomainProperty<bool> InfoCleanAirways { get; set; }

        public DomainProperty<bool> InfoCleanPlinthFilter { get; set; }

        public DomainProperty<bool> InfoSteamFinishBlocked { get; set; }

        public DomainProperty<bool> InfoEmptyContainer { get; set; }

        public BaseTumbleDryer()
        {

            ExtraGentle = new DomainProperty<bool>();

            ExtraShort = new DomainProperty<bool>();

            ExtraRefresh = new DomainProperty<bool>();

            ExtraSanitize = new DomainProperty<bool>();

            ExtraAutomaticLoadControl = new DomainProperty<bool>();

            ExtraEco = new DomainProperty<bool>();

            ExtraAntiCrease = new DomainProperty<bool>();

            EcoFeedBackEnegeryConsumptionCurrent = new DomainProperty<int>();

            // The (false, false) arguments give the same not-writable, not-visible state that the
            // parameterless constructor gives the other wrappers.
            EcoFeedBackEnegeryForeCast = new DomainProperty<int>(false,false);


            DryingStep = new DomainProperty<long>();

            // Creates this class's own HasSignalInfo, which hides the one DeviceDetails already
            // creates; code that reads it through a DeviceDetails reference gets the base wrapper,
            // not this one.
            HasSignalInfo = new DomainProperty<bool>();

            InfoCleanAirways = new DomainProperty<bool>();
            InfoCleanPlinthFilter = new DomainProperty<bool>();
            InfoSteamFinishBlocked = new DomainProperty<bool>();
            InfoEmptyContainer = new DomainProperty<bool>();
        }
   
    }
}
