/*
 * Converts one enum-definition DTO into an EnumDefinition by copying its fields one to one.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class EnumDefinitionDtoExtension
    {
        public static EnumDefinition ToModel(this EnumDefinitionDto dto)
        {
            // A null dto maps to null rather than throwing.
            if (dto == null)
            {
                return null;
            }

            // TransformerRef is not set here, so it stays null.
            var retVal = new EnumDefinition
            {
                Ordinal = dto.Ordinal,
                Boolean = dto.Boolean,
                LocalizationKey = dto.LocalizationKey,
                LocalizationParam = dto.LocalizationParam,
                Reference = dto.Reference,
                ReferenceDatabaseName = dto.ReferenceDatabaseName,
                CommentGerman = dto.CommentGerman,
                CommentEnglish = dto.CommentEnglish
            };

            return retVal;
        }
    }
}
