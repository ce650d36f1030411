namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Consumption figures; forecasts and current water use are bytes, so values above 255 cannot
    /// be held.
    /// </summary>
    public class EcoFeedback
    {
        /// <summary>
        /// Forecast is a byte, unlike the ushort last-program figures.
        /// </summary>
        public DomainProperty<byte> EnergyConsumptionForecast { get; set; } = new DomainProperty<byte>();

        /// <summary>
        /// current Energy consumption (all devices)
        /// </summary>
        public DomainProperty<ushort> CurrentEnergyConsumption { get; set; } = new DomainProperty<ushort>();

        /// <summary>
        /// energy consumption of finished program
        /// </summary>
        public DomainProperty<ushort> EnergyConsumptionLastProg { get; set; } = new DomainProperty<ushort>();

        public DomainProperty<byte> WaterConsumptionForecast { get; set; } = new DomainProperty<byte>();

        /// <summary>
        /// current Water consumption (all devices)
        /// </summary>
        public DomainProperty<byte> CurrentWaterConsumption { get; set; } = new DomainProperty<byte>();

        /// <summary>
        /// water consumption of finished program
        /// </summary>
        public DomainProperty<ushort> WaterConsumptionLastProg { get; set; } = new DomainProperty<ushort>();

        /// <summary>
        /// estimation value for energy
        /// </summary>
        public DomainProperty<int> ConsumptionEstimationPower { get; set; } = new DomainProperty<int>();

        /// <summary>
        /// estimation value for water
        /// </summary>
        public DomainProperty<int> ConsumptionEstimationWater { get; set; } = new DomainProperty<int>();
    }
}
