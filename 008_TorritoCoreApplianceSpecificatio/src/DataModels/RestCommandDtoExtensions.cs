/*
 * Converts each REST command DTO into a Rest entry in input order. The HttpMethod is built from
 * the text of the method enum, and payload parameters are mapped with
 * PayloadParameterDtoExtension.
 */
using System.Collections.Generic;
using System.Net.Http;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class RestCommandDtoExtensions
    {
        public static List<Rest> ToModel(this List<RestCommandDto> dtoList)
        {
            var restList = new List<Rest>();
            foreach (var dto in dtoList)
            {
                // HttpMethod takes the method name as given, so the text of the enum member
                // becomes the request method.
                var rest = new Rest
                {
                    Method = new HttpMethod(dto.RestMethod.ToString()),
                    Payload = dto.Payload,
                    Resource = dto.Resource,
                    PayloadParameters = dto.PayloadParameters.ToModel()
                };
                restList.Add(rest);
            }
            return restList;
        }
    }
}
