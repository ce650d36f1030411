using Newtonsoft.Json;

namespace Torrito.Appliances.Services.LiquidDetergentFillLevel
{
    /// <summary>
    /// A placeholder class to represent the structure of the cloud API. Any instance of this class directly corresponds to
    /// a real instance of this class in the cloud service (see /ExternalDetergent/{fabricationNumber}.
    /// </summary>
    public class LiquidDetergentContainer
    {
        /// <summary>
        /// The absolute estimated liquid detergent level in ml
        /// </summary>
        [JsonProperty("detergentEstimatedLevel")]
        public int DetergentEstimatedLevel { get; set; }

        /// <summary>
        /// The max. capacity of the container in ml
        /// </summary>
        [JsonProperty("detergentMaxCapacity")]
        public int DetergentCapacity { get; set; }

        /// <summary>
        /// Estimated fill percentage (between 0 and 1)
        /// </summary>
        public double FillPercentage => (double) DetergentEstimatedLevel / DetergentCapacity;
    }
}
