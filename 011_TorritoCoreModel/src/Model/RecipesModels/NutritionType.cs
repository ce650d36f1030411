namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Nuntrition types for recipices
    /// </summary>
    public enum NutritionType
    {
        /// <summary>
        /// Alpha Linolenic Acid
        /// </summary>
        LinolenicAcid_F183 = 0,

        /// <summary>
        /// Polyunsaturated fat
        /// </summary>
        PolyunsaturatedFat_FP = 1,

        /// <summary>
        /// Saturated fatty acids
        /// </summary>
        SaturatedFattyAcids_FS = 2,

        /// <summary>
        /// Saturated and polyunsaturated fat
        /// </summary>
        UnsaturatedAndPolyunsaturatedFat_FSFP = 3,

        /// <summary>
        /// Unsaturated fat
        /// </summary>
        UnsaturatedFat_FU = 4,

        /// <summary>
        /// Energy value in kilocalories
        /// </summary>
        EngeryLargeCalorie_GCAL = 5,

        /// <summary>
        /// Energy value in kilojoules
        /// </summary>
        GKJ = 6,

        /// <summary>
        /// Salts
        /// </summary>
        TotalCookingSalt_GMKO = 7,

        /// <summary>
        /// Saccharose
        /// </summary>
        CaneSugar_KDS = 8,

        /// <summary>
        /// Sugars
        /// </summary>
        TotalSugar_KMD = 9,

        /// <summary>
        /// Calcium
        /// </summary>
        Calcium_MCA = 10,

        /// <summary>
        /// Iron
        /// </summary>
        Iron_MFE = 11,

        /// <summary>
        /// Iodide
        /// </summary>
        Iodide_MJ = 12,

        /// <summary>
        /// Magnesium
        /// </summary>
        Magnesium_MMG = 13,

        /// <summary>
        /// Zinc
        /// </summary>
        Zinc_MZN = 14,
        /// <summary>
        /// Vitamin A
        /// </summary>
        VitaminA_VA = 15,

        /// <summary>
        /// Vitamin C
        /// </summary>
        VitaminC_VC = 16,

        /// <summary>
        /// Vitamin D
        /// </summary>
        VitaminD_VD = 17,

        /// <summary>
        /// Other carbs
        /// </summary>
        Fibers_ZB = 18,

        /// <summary>
        /// Protein
        /// </summary>
        Protein_ZE = 19,

        /// <summary>
        /// Fat
        /// </summary>
        Fat_ZF = 20,

        /// <summary>
        /// Carbohydrates
        /// </summary>
        Carbohydrates_ZK = 21
    }
}
