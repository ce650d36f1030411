/*
 * One slideshow slide, pairing a required image with an optional tag, target link and title.
 */
using System;
using System.Runtime.Serialization;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class SlideshowElement
    {
        public SlideshowElement(Uri image, CommonTag tag, Uri target = null, string title = null)
        {
            // The error is collected in ex and thrown after the check. image is the only required
            // argument, so a null tag, target or title is accepted and stored as null.
            Exception ex = null;

            if (null == image)
                ex = new ArgumentNullException(nameof(image));

            if (ex != null)
                throw new DomainModelCreationException<SlideshowElement>("N/A", ex);

            Image = image;
            Tag = tag;
            Target = target;
            Title = title;
        }

        [DataMember(Name = "image")]
        public Uri Image { get; }

        /// <summary>
        ///     the tag object or the reference to it
        /// </summary>
        [DataMember(Name = "tagItem")]
        public CommonTag Tag { get; }

        /// <summary>
        ///     The tag target for the image
        /// </summary>
        [DataMember(Name = "target")]
        public Uri Target { get; }

        /// <summary>
        /// The title is optional and defaults to null when not given.
        /// </summary>
        [DataMember(Name = "title")]
        public string Title { get; }
    }
}
