/*
 * Lets the user set the fill level and capacity of a liquid detergent container for one
 * fabrication number, loading the values from and saving them to a REST service. The capacity is
 * picked from two fixed choices, and the fill level is a fraction from 0 to 1. LoadFillLevelAsync
 * replaces the defaults with stored values. SaveFillLevelAsync converts the fraction into an
 * absolute amount before sending it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Appliances.Services.LiquidDetergentFillLevel;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;

namespace Torrito.Appliances.ViewModels
{
    public class T8LiquidDetergentViewModel : ViewModelBase
    {
        /// <summary>
        /// The fill level starts at 1, meaning full.
        /// </summary>
        private double _fillLevelPercentage = 1;
        private DetergentCapacity _capacity;
        private ILiquidDetergentRestService _liquidDetergentRestService;
        private string _fabricationNumber;

        public const string FiveLiterDisplayText = "5 L";
        public const string TenLiterDisplayText = "10 L";
        /// <summary>
        /// These are capacities in millilitres, since SaveFillLevelAsync multiplies one by the
        /// fraction to get detergentInML.
        /// </summary>
        public const int FiveLiter = 5000;
        public const int TenLiter = 10000;

        public string NavigationTitle => "APP__SHOP_SET_LIQUID_DETERGENT_FILL_LEVELS_NAV_TITLE_LABEL_PRO__INFO".Localize();
        public string Title => "APP__SHOP_SET_LIQUID_DETERGENT_FILL_LEVELS_CONTENT_HEADING_PRO__INFO".Localize();
        public string Description => "APP__SHOP_SET_LIQUID_DETERGENT_FILL_LEVELS_CONTENT_DESCRIPTION_PRO__INFO".Localize();
        public string CapacityTitle => "APP__SHOP_SET_LIQUID_DETERGENT_FILL_LEVELS_CAPACITY_PRO__INFO".Localize();
        public string SetFillLevelButtonTitle => "APP__SHOP_SET_LIQUID_DETERGENT_FILL_LEVELS_BUTTON_LABEL_PRO__INFO".Localize();

        /// <summary>
        /// Multiplies the fraction by 100 for display, so 0.25 shows as "25%".
        /// </summary>
        public string FillLevelPercentageText => $"{FillLevelPercentage * 100}%";

        public List<DetergentCapacity> PossibleCapacities { get; }

        public DetergentCapacity Capacity
        {
            get
            {
                return _capacity;
            }
            set
            {
                // A null capacity is rejected because SaveFillLevelAsync reads Capacity.Value.
                if (value == null)
                {
                    throw new ArgumentOutOfRangeException(nameof(Capacity), "Selected capicity can not be null");
                }
                SetProperty(ref _capacity, value);
            }
        }

        public double FillLevelPercentage
        {
            get
            {
                return _fillLevelPercentage;
            }
            set
            {
                // Values outside 0 to 1 throw, so a stored fill percentage outside that range
                // makes LoadFillLevelAsync throw.
                if (value < 0 || value > 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(FillLevelPercentage), "Must be between 0 and 1");
                }
                SetProperty(ref _fillLevelPercentage, value);
                // FillLevelPercentageText is derived from this value, so its change has to be
                // raised separately.
                OnPropertyChanged(nameof(FillLevelPercentageText));
            }
        }

        public T8LiquidDetergentViewModel(IRestClient client, string fabricationNumber) : base(null)
        {
            _liquidDetergentRestService = new LiquidDetergentRestService(client);
            _fabricationNumber = fabricationNumber;
            this.PossibleCapacities = new List<DetergentCapacity>();
            this.PossibleCapacities.Add(new DetergentCapacity(FiveLiterDisplayText, FiveLiter));
            this.PossibleCapacities.Add(new DetergentCapacity(TenLiterDisplayText, TenLiter));
            // The defaults are the first capacity (5 L) and a full level, used until
            // LoadFillLevelAsync finds a stored container.
            this.Capacity = this.PossibleCapacities[0];
            FillLevelPercentage = 1;
        }

        public async Task LoadFillLevelAsync()
        {
            LiquidDetergentContainer container = await _liquidDetergentRestService.GetLiquidDetergentContainerAsync(_fabricationNumber);
            // A null container leaves the current values untouched.
            if (container != null)
            {
                FillLevelPercentage = container.FillPercentage;
                foreach (DetergentCapacity tempCapacity in this.PossibleCapacities)
                {
                    // Matches the capacity by its millilitre value. If no choice matches, the
                    // previous capacity stays selected while the fill level is still updated.
                    if (tempCapacity.Value == container.DetergentCapacity)
                    {
                        this.Capacity = tempCapacity;
                    }
                }
            }
        }

        public async Task SaveFillLevelAsync()
        {
            // Converts the fraction to millilitres, so 0.25 of 5000 gives 1250. Math.Round rounds
            // halves to the even number by default.
            int detergentInML = (int)Math.Round(FillLevelPercentage * this.Capacity.Value);
            await _liquidDetergentRestService.SendDetergentLevelAsync(_fabricationNumber, detergentInML, this.Capacity.Value);
        }

        /// <summary>
        /// Pairs a display label with a capacity in millilitres. Both can only be set through the
        /// constructor.
        /// </summary>
        public class DetergentCapacity
        {
            public string DisplayText { get; private set; }
            public int Value { get; private set; }

            public DetergentCapacity(string displayText, int value)
            {
                this.DisplayText = displayText;
                this.Value = value;
            }
        }
    }
}
