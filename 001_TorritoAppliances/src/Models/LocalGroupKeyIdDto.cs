namespace Torrito.Appliances.Models
{
    /// <summary>
    /// Defines the LocalGroupKeyIdDto
    /// </summary>
    public class LocalGroupKeyIdDto
    {
        /// <summary>
        /// Gets or sets the group key
        /// </summary>
        public string GroupKey { get; set; }

        /// <summary>
        /// Gets or sets the group identifier
        /// </summary>
        public string GroupID { get; set; }
    }
}
