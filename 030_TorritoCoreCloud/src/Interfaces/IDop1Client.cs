using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;

namespace Torrito.Core.Cloud.Interfaces
{
    /// <summary>
    /// Reads and writes DOP messages of an appliance through the cloud. The answer's body is a
    /// JSON object whose "Response" holds the message as hex text after an eight-character header.
    /// </summary>
    public interface IDop1Client
    {
        Task<RestResponse> GetMessageAsync(Device device, string requestHeader);

        Task<RestResponse> WriteMessageAsync(Device device, string requestHeader, string requestBody, bool waitForResponse);
    }
}
