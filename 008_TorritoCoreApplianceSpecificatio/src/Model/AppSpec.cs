/*
 * Root of a converted appliance specification. AppSpecDtoExtension fills only IdentificationMark
 * and DeviceFunctions, so the string properties stay null.
 */
namespace Torrito.Core.ApplianceSpecification.Model
{
    public class AppSpec
    {
        public string ReleaseId { get; set; }
        public string FileVersion { get; set; }
        public IdentificationMark IdentificationMark { get; set; }
        public DeviceFunctions DeviceFunctions { get; set; } 
        public string DeviceInterface { get; set; }
        public string Characteristics { get; set; }
    }
}
