/*
 * Converts an action DTO into a DeviceAction, copying its name and label localization key and
 * mapping each write entry through its own ToModel. A missing Label gives an empty localization
 * key.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class ActionDtoExtension
    {
        public static DeviceAction ToModel(this ActionDto dto)
        {
            var deviceAction = new DeviceAction
            {
                LocalizationKey = dto.Label?.ReferenceText.LocalizationKey ?? string.Empty,
                Name = dto.Name,
            };

            // The list is always created, so an action with no writes gets an empty list, not
            // null.
            deviceAction.Write = new List<Write>();
            if (dto.Write != null)
                foreach (var write in dto.Write)
                {
                    deviceAction.Write.Add(write.ToModel());
                }
            return deviceAction;
        }
    }
}
