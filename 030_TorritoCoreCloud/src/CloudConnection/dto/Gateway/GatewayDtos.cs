/*
 * JSON answers of a gateway are read into these DTOs. GatewayUpdateInformationDto.ToModel copies
 * the success part and the failure part into the model types, and a part that is missing stays
 * null.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Model.GatewayUpdate;

namespace Torrito.Core.CloudConnection.dto.Gateway
{
    /// <summary>
    /// Answer of a gateway to an update request (JSON).
    /// </summary>
    public class GatewayUpdateInformationDto
    {
        public GatewayUpdateSuccessInformationDto Success { get; set; }

        public GatewayUpdateFailureInformationDto Failure { get; set; }

        /// <summary>
        /// Each part is built only when the answer has it, so a caller can tell which part the
        /// gateway sent by which one is non-null.
        /// </summary>
        public GatewayUpdateInformation ToModel() => new GatewayUpdateInformation
        {
            Success = Success == null ? null : new GatewayUpdateSuccessInformation { UpdateInProgress = Success.UpdateInProgress },
            Failure = Failure == null ? null : new GatewayUpdateFailureInformation { Success = Failure.Success }
        };
    }

    public class GatewayUpdateSuccessInformationDto
    {
        public bool UpdateInProgress { get; set; }
    }

    public class GatewayUpdateFailureInformationDto
    {
        /// <summary>
        /// Success is nullable, so a failure answer without this value keeps null in the model
        /// instead of turning into false.
        /// </summary>
        public bool? Success { get; set; }
    }

    /// <summary>
    /// Firmware state of a gateway as it reports it (JSON).
    /// </summary>
    public class GatewayInformationDto
    {
        public bool NewerAvailable { get; set; }

        public string CurrentVersion { get; set; }

        public string AvailableVersion { get; set; }

        public string Type { get; set; }

        public bool UpdateInProgress { get; set; }
    }
}
