namespace Torrito.Appliances.Models.Pairing
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the update information of an appliance
    /// </summary>
    public class UpdateInformation
    {
        /// <summary>
        /// A flag whether a newer version is available.
        /// </summary>
        [JsonProperty("NewerAvailable")]
        public bool NewerVersionAvailable;

        /// <summary>
        /// The appliance's current version.
        /// </summary>
        [JsonProperty("CurrentVersion")]
        public string CurrentVersion;

        /// <summary>
        /// The version of the newest update file on the server.
        /// </summary>
        [JsonProperty("AvailableVersion")]
        public string AvailableVersion;

        /// <summary>
        /// The type of version
        /// </summary>
        [JsonProperty("Type")]
        public string Type;

        /// <summary>
        /// Gets or sets the release notes.
        /// </summary>
        [JsonProperty("ReleaseNotes")]
        public string ReleaseNotes;

        /// <summary>
        /// Specified wheter the appliance is already applying the update.
        /// </summary>
        [JsonProperty("UpdateInProgress")]
        public bool UpdateInProgress;
    }

    /// <summary>
    /// Represents the result of GetUpdateInProgressState
    /// </summary>
    public class UpdateInProgressResult
    {
        /// <summary>
        /// Successfull result
        /// </summary>
        [JsonProperty("Success")]
        public UpdateInProgressState Success;

        /// <summary>
        /// Failed result
        /// </summary>
        [JsonProperty("Failure")]
        public UpdateInProgressState Failure;
    }

    /// <summary>
    /// Defines the UpdateInProgressState
    /// </summary>
    public class UpdateInProgressState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateInProgressState"/> class.
        /// </summary>
        /// <param name="progress">The progress.</param>
        public UpdateInProgressState(bool progress)
        {
            // The state is set here or during deserialization; after construction it cannot be changed from outside
            // the class.
            UpdateInProgress = progress;
        }

        /// <summary>
        /// Gets a value indicating whether the [update in progress].
        /// </summary>
        /// <value><c>true</c> if [update in progress]; otherwise, <c>false</c>.</value>
        [JsonProperty]
        public bool UpdateInProgress { get; private set; }
    }
}
