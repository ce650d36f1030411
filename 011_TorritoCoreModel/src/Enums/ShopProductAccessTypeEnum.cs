namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// Numbers identify shop products; 7 to 15 are held back and 35 to 50 are unused.
    /// </summary>
    public enum ShopProductAccessTypeEnum
    {
        // Product access types for Select M044
        TwinDosType1UltraPhase = 1,
        TwinDosType2UltraPhase = 2,
        TorritoUltraWhite = 3,
        TorritoUltraColor = 4,
        TorritoFineWool = 5,
        TorritoCare = 6,
        
        ReservedUniversal = 7,
        ReservedColor = 8,
        ReservedFine = 9,
        ReservedFineWool = 10,
        ReservedCare = 11,

        Reserved1 = 12,
        Reserved2 = 13,
        Reserved3 = 14,
        Reserved4 = 15,

        // Product access types for Select M037
        DishWasherPowerDisc = 16,
        DishwasherSaltHome = 17,
        DishwasherRinseAidHome = 18,
        DishwasherTabsHome = 19,
        Descaler = 20,
        CleaningTabs = 21,
        MilkLineCleaningTabs = 22,
        DishwasherRinseAidPro40GC = 23,
        DishwasherLiquidCleanerPro10A = 24,
        DishwasherLiquidCleanerPro10MA = 25,
        DishwasherLiquidCleanerPro10GC = 26,
        DishwasherPowderCleanerPro11OB = 27,
        DishWasherTabsPro12 = 28,
        DishWasherSaltPro61 = 29,
        DustHoodActivCarbonFilter = 30,
        DustHoodGreaseFilter = 31,
        DishWasherRinseAidPro40 = 32,

		// Product access types for Coffee M020
		Cm7Beans = 33,
		AutomaticDescalingCartridgeForCVA = 34,

		// Product access types for TwinDos
		TwindosDealType1 = 51,
		TwindosDealType2 = 52,

		// The code gives no values for the members below; each takes the next free number.
		CleaningPowder = 53,
		TabBrewAssistantMobileAppArticle = 54,
		TabTfAppScale = 55,
		TabClaringWandMobileApp = 56,
		TabDegreasing = 57,
		Normal = 58,
		CitricAcid = 59,
		AirfilterContainerViP = 60,
		Tab = 61,
		MilkContainer = 62
	}
}
