using System;

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Type of the creator
    /// </summary>
    public enum CreatorType
    {
        /// <summary>
        /// The torrito
        /// </summary>
        Torrito,
        /// <summary>
        /// The kitchen stories
        /// </summary>
        KitchenStories,
        /// <summary>
        /// The unknown
        /// </summary>
        Unknown
    }
}
