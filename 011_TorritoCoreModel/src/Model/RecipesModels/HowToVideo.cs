/*
 * Described video whose constructor passes all six arguments unchanged to BaseVideoWithDescription
 * and adds no members or checks.
 */
using System;
using System.Runtime.Serialization;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class HowToVideo : BaseVideoWithDescription
    {
        public HowToVideo(string id, string description, Uri previewImage, TimeSpan duration, string title, Uri videoUri)
            : base(id, description, previewImage, duration, title, videoUri)
        {
        }
    }
}
