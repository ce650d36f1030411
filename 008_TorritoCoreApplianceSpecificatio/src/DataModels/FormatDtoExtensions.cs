/*
 * Maps a format DTO to a Format, turning Endian and NumeralSystem into text with ToString and
 * copying the digit count.
 */
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class FormatDtoExtensions
    {
        public static Format ToModel(this FormatDto dto)
        {
            return new Format()
            {
                Endian = dto.Endian.ToString(),
                NumberOfDigits = dto.NumDigits,
                NumeralSystem = dto.NumeralSystem.ToString()
            };
        }
    }
}
