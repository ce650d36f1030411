using System;

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Type of a match for a recipe hit
    /// </summary>
    public enum MatchType
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,
        /// <summary>
        /// The perfect
        /// </summary>
        Perfect = 1,
        /// <summary>
        /// The partial
        /// </summary>
        Partial = 2,
    }
}
