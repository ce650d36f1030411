/*
 * Async contract to send an appliance's detergent fill level in millilitres and to read its liquid
 * detergent container, both keyed by fabrication number.
 */
using System.Threading.Tasks;

namespace Torrito.Appliances.Services.LiquidDetergentFillLevel
{
    public interface ILiquidDetergentRestService
    {
        Task SendDetergentLevelAsync(string fabricationNumber, int currentDetergentMillilitres, int detergentContainerMillilitreSize);
        Task<LiquidDetergentContainer> GetLiquidDetergentContainerAsync(string fabricationNumber);
    }
}
