/*
 * Groups the available services, and only a Camera entry is defined.
 */
namespace Torrito.Core.Model.DataModels
{
    public class Services
    {
        public Camera Camera { get; set; }
    }
}
