/*
 * Adds an unchecked Description to BaseVideo; the base constructor validates id and videoUri
 * before Description is stored, so bad input throws first.
 */
using System;

namespace Torrito.Core.Model.Model.RecipesModels
{
    public abstract class BaseVideoWithDescription : BaseVideo
    {
        public string Description { get; }

        protected BaseVideoWithDescription(
            string id,
            string description,
            Uri previewImage,
            TimeSpan duration,
            string title,
            Uri videoUri) : base(id, previewImage, duration, title, videoUri)
        {
            Description = description;
        }
    }
}
