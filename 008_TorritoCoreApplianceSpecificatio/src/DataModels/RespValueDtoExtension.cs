/*
 * Maps a response value DTO onto a Response, copying its index, byte order, factor and JSON path
 * fields and keeping the data type as ElementDataType.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class RespValueDtoExtension
    {
        public static Response ToModel(this RespValueDto dto)
        {
            // Base is 16 only when DataType is exactly "hexString", compared ordinally and
            // case-sensitively; any other text gives 10, and a null DataType throws.
            return new Response
                       {
                           Base = dto.DataType.Equals("hexString")
                                      ? 16
                                      : 10,
                           ArrayIndex = dto.ArrayIndex,
                           BitIndex = dto.BitIndex,
                           ByteOrder = dto.ByteOrder,
                           Factor = dto.Factor,
                           JsonPath = dto.JsonPath,
                           ElementDataType = dto.DataType
                       };
        }
    }
}
