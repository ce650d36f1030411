/*
 * Base for videos that must have an id and a video link.
 */
using System;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    public abstract class BaseVideo : Identifiable<string>
    {
        public Uri PreviewImage { get; }
        public TimeSpan Duration { get; }
        public string Title { get; }
        public Uri VideoUri { get; }

        /// <summary>
        /// The base constructor stores id before these checks run, but a failure aborts
        /// construction. A null, empty or whitespace id, or a null videoUri, throws
        /// DomainModelCreationException; preview image, title and duration are not checked.
        /// </summary>
        protected BaseVideo(string id, Uri previewImage, TimeSpan duration, string title, Uri videoUri) : base(id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new DomainModelCreationException<BaseVideo>($"title: {title}, uri: {videoUri}",
                    new ArgumentNullException(nameof(id), "id must not be null or whitespace!"));
            }

            if (null == videoUri)
            {
                throw new DomainModelCreationException<BaseVideo>(id, new ArgumentNullException(nameof(videoUri), "videoUri must be set!"));
            }

            PreviewImage = previewImage;
            Duration = duration;
            Title = title;
            VideoUri = videoUri;
        }
    }
}
