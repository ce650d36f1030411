/*
 * Section identifiers: program, time selection, additional infos, fill levels, start/stop and
 * temperature.
 */
namespace Torrito.Appliances.ViewModels
{
    public enum Section
    {
        Program,
        TimeSelection, 
        AdditionalInfos, 
        FillLevels, 
        StartStop,
        Temperature
    }
}
