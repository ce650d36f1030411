namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Duration Types specific for recipe
    /// </summary>
    public enum DurationType
    {
        /// <summary>
        /// The preparation
        /// </summary>
        Preparation = 0,
        /// <summary>
        /// The cooking
        /// </summary>
        Cooking = 1,
        /// <summary>
        /// The resting
        /// </summary>
        Resting = 2,
        /// <summary>
        /// The Miscellaneous
        /// </summary>
        Misc = 4,
        /// <summary>
        /// The overall
        /// </summary>
        Overall = 8
    }
}
