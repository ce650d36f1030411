/*
 * Push settings for one device, identified by its fabrication number; the message flags and
 * IsAvailable start false until set.
 */
namespace Torrito.Core.Model.Model.Push
{
    public class PushConfigurationDevice
    {
        public string FabricationNumber { get; set; }
        public bool HasInformationPushMessageEnabled { get; set; }
        public bool HasErrorPushMessageEnabled { get; set; }
        public bool IsAvailable { get; set; }

        public PushConfigurationDevice(string fabricationNumber)
        {
            this.FabricationNumber = fabricationNumber;
        }
    }
}
