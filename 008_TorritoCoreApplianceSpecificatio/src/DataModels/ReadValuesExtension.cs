/*
 * Converts a read-value DTO into a ValueDefinition. Optional fields are copied only when present,
 * so absent ones keep the model's defaults, while Factor, DataType and LocalizationKey are always
 * copied.
 */
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class ReadValuesExtension
    {
        public static ValueDefinition ToModel(this ReadValueDto dto)
        {
            var value = new ValueDefinition();

            if (dto.Reference.HasValue)
            {
                value.Ref = dto.Reference.Value;
            }

            if (dto.TransformerReference.HasValue)
            {
                value.TransformerRef = dto.TransformerReference.Value;
            }

            if (dto.NumberValidElementsReference.HasValue)
            {
                value.NumberValidElementsRef = dto.NumberValidElementsReference;
            }

            // Unit is not nullable on the model, so a missing unit leaves default(Unit).
            if (dto.Unit.HasValue)
            {
                value.Unit = dto.Unit.Value;
            }

            if (dto.Data != null)
            {
                // Data is stored as its ToString text, so after this mapping ValueDefinition.Data
                // holds a string.
                value.Data = dto.Data.ToString();
            }

            value.Factor = dto.Factor;
            value.DataType = dto.DataType;

            if (dto.NumberValidElementsReferenceDataType.HasValue)
            {
                value.NumberValidElementsRefDataType = dto.NumberValidElementsReferenceDataType;
            }

            value.LocalizationKey = dto.LocalizationKey;

            return value;
        }
    }
}
