namespace Torrito.Core.Model.ProgrammSelection
{
    /// <summary>
    /// Desired residual moisture levels (Trocknungsgrad)
    /// </summary>
    public enum ResidualMoistureLevel
    {
        /// <summary>
        /// ExtraDry is 0 and the following levels count up from it, so the default of an unset
        /// field is ExtraDry, not None.
        /// </summary>
        ExtraDry,
        ClosetDryPlus,
        ClosetDry,
        SlightlyDry,
        IronHumid1,
        IronHumid2,
        MangelHumid,
        Soothing,
        /// <summary>
        /// None sits at 255 apart from the counted levels, so adding a level before it leaves None
        /// unchanged.
        /// </summary>
        None = 255, // 0xFF
    }
}
