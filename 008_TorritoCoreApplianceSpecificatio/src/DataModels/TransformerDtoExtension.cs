/*
 * Copies the name, data type and transformation text of a transformer DTO into a Transformer. Its
 * setters are internal, so code outside this assembly cannot change them.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class TransformerDtoExtension
    {
        public static Transformer ToModel(this TransformerDto dto)
        {
            return new Transformer
            {
                Name = dto.TransformerName,
                DataType = dto.DataType,
                Transformation = dto.Transformation
            };
        }
    }
}
