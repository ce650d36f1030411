/*
 * Plain pair of a reference string and a text string.
 */
namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Value
    {
        public string Reference { get; set; }
        public string Text { get; set; }
    }
}
