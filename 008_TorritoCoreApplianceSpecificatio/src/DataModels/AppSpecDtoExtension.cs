/*
 * Maps an AppSpecDto to an AppSpec, and lists every member of the PropertyName and VariableName
 * enums.
 */
using System;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class AppSpecDtoExtension
    {
        public static AppSpec ToModel(this AppSpecDto dto)
        {
            // Only IdentificationMark and DeviceFunctions are filled, each through its own
            // ToModel, so the other AppSpec properties stay null.
            return new AppSpec
            {
                IdentificationMark = dto.IdentificationMark.ToModel(),
                DeviceFunctions = dto.DeviceFunctions.ToModel()
            };
        }

        /// <summary>
        /// The dto argument is not read, so every instance gets the same result.
        /// </summary>
        public static Array GetPropertyNameValues(this AppSpecDto dto)
        {
            return Enum.GetValues(typeof(PropertyName));
        }

        public static Array GetVariableNameValues(this AppSpecDto dto)
        {
            return Enum.GetValues(typeof(VariableName));
        }
    }
}
