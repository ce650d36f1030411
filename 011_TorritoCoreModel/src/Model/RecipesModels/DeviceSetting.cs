#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// A device setting for one step. Only the text list is required; the other strings may be
    /// null.
    /// </summary>
    [DataContract]
    public class DeviceSetting
    {
        public DeviceSetting(IReadOnlyList<string> text, string deviceType, bool isPrimary, string program,
            string title, string description = null)
        {
            // The null check is wrapped so that any failure reaches callers as a
            // DomainModelCreationException carrying the raw arguments for diagnosis.
            try
            {
                if (text == null)
                    throw new ArgumentNullException(nameof(text));
            }
            catch (Exception ex)
            {
                throw new DomainModelCreationException<DeviceSetting>(
                    $"{text}, {deviceType}, {isPrimary}, {program}, {title}", ex);
            }
            // Description is optional and defaults to null. An empty Text list is accepted.
            Description = description;
            DeviceType = deviceType;
            IsPrimary = isPrimary;
            Program = program;
            Text = text;
            Title = title;
        }

        /// <summary>
        ///     short description unique to a setting
        /// </summary>
        [DataMember(Name = "description")]
        public string Description { get; }

        /// <summary>
        ///     type of the device
        /// </summary>
        [DataMember(Name = "deviceType")]
        public string DeviceType { get; }

        /// <summary>
        ///     is this a primary setting
        /// </summary>
        [DataMember(Name = "isPrimary")]
        public bool IsPrimary { get; }

        /// <summary>
        ///     recommended program for the device
        /// </summary>
        [DataMember(Name = "program")]
        public string Program { get; }

        /// <summary>
        ///     translated or possibly adjusted settings that have to be made
        /// </summary>
        [DataMember(Name = "text")]
        public IReadOnlyList<string> Text { get; }

        /// <summary>
        ///     title of this setting
        /// </summary>
        [DataMember(Name = "title")]
        public string Title { get; }
    }
}
