using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class PropertyDtoExtension
    {
        /// <summary>
        /// A missing label gives an empty localization key instead of null. A label with a null
        /// ReferenceText also gives an empty localization key.
        /// </summary>
        public static Property ToModel(this PropertyDto dto)
        {
            var property = new Property
                       {
                           LabelLocalizationKey = dto.Label?.ReferenceText?.LocalizationKey ?? string.Empty,
                           Name = dto.PropertyName
                       };
            // Read and Write are always non-null lists, and they are empty when the DTO has none.
            property.Read = new System.Collections.Generic.List<Read>();
            if (dto.Read != null)
                foreach (var read in dto.Read)
                    property.Read.Add(read.ToModel());

            property.Write = new System.Collections.Generic.List<Write>();
            if (dto.Write != null)
                foreach (var write in dto.Write)
                    property.Write.Add(write.ToModel());

            return property;
        }
    }
}
