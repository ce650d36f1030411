/*
 * Described recipe video whose constructor forwards all six arguments unchanged to
 * BaseVideoWithDescription and adds no checks or members.
 */
#region using

using System;
using System.Runtime.Serialization;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class RecipeVideo : BaseVideoWithDescription
    {
        public RecipeVideo(string id, string description, Uri previewImage, TimeSpan duration, string title,
            Uri videoUri)
            : base(id, description, previewImage, duration, title, videoUri)
        {
        }
    }
}
