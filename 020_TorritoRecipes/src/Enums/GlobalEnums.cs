namespace Torrito.Recipes.Enums
{
    /// <summary>
    /// Specify actions that can be manipulated by buttons in the UI
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// Each member selects the action a UI button performs.
        /// </summary>
        AddOrGoToPurchaseList,
        ResetIngredients,
        AddOrEditNote,
        OrderIngredients,
    }

    /// <summary>
    /// Specify the type of info to show in this step, either ingredients or utensils
    /// </summary>
    public enum FormulationStepInfoType
    {
        /// <summary>
        /// DeviceSettings is a third kind of step info besides ingredients and utensils.
        /// </summary>
        Ingredients,
        Utensils,
        DeviceSettings,
    }

    public enum RecipeHeadlineType
    {
        /// <summary>
        /// Unknown is the default value (zero), so a field that was never set reads as Unknown.
        /// </summary>
        Unknown,

        AllRecipes,
        RecipeDetailVideos,
        Utensils,
        FormulationSteps,
        Ingredients,
        Recommendations,
        UserNotes,
        Nutritions,
        HealthFacts,
        SearchVideoResults,
        SearchResults,
        SomeFittingSearchResults
    }

    public enum SlideShowNavigationType
    {
        /// <summary>
        /// Unknown is the default value, so a navigation type that was never assigned reads as
        /// Unknown.
        /// </summary>
        Unknown,
        Video,
        Recipe,
        List,
    }
}
