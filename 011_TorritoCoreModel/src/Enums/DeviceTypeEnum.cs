namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// Numbers follow the device protocol; gaps are types not listed.
    /// </summary>
    public enum DeviceTypeEnum
    {
        WashingMachine = 1, // Waschmaschine
        TumbleDryer = 2, // Trockner
        Semi_Professional_WashingMachine = 3, // Semi-Professional Waschmaschine
        Semi_Professional_TumbleDryer = 4, // Semi-Professional Trockner        
        Dishwasher = 7, // Geschirrspüler
        Semi_Professional_Dishwasher = 8, // Semi-Professional Geschirrspüler
        RangeCooker = 10, // Herd
        RangeCooker_Microwave = 11, // Mikrowelle
        ElectricalOven = 12, // Backofen
        ElectricalOven_Microwave = 13, // ElectricalOven_Microwave
        Hobs = 14, // Hobs
        SteamOven = 15, // Dampfbackofen
        CoffeeMaker = 17, // CoffeeMaker
        Hood = 18, // Hood
        Refrigerator = 19, // Refrigerator
        Freezer = 20, // Freezer
        Refrigerator_Freezer = 21, // Refrigerator_Freezer
        Robot_Vacuum_Cleaner = 23, // Robotersauger
        Washer_Dryer = 24, // Wasch-Trocken-Automat
        WarmerDrawer = 25, // Warmhalteschublade
        InductionHobs = 27, // InductionHobs
        SteamOvenCombination = 31, // Kombi-Dampfbackofen
        WineStorageCabinet = 32, // Weinlagerschrank
        WineTemperatureCabinet = 33, // Weintemperierschrank
        WineTemperature_StorageCabinet = 34, // WineTemperature_StorageCabinet
        ElectricalOven_Double = 39, // Doppelbackofen
        SteamOven_Double = 40, // SteamOven_Double
        SteamOvenCombination_Double = 41, // SteamOvenCombination_Double
        Microwave_Double = 42, // Mikrowelle Doppel
        ElectricalOven_Microwave_Double = 43, // ElectricalOven_Microwave_Double
        SteamOven_Microwave = 45, // SteamOven_Microwave
        // The code gives no value for DifferentialCoolingFridge; 46 is the next free number.
        DifferentialCoolingFridge = 46,
        // The code gives no value for DifferentialCoolingFreezerFridge either; 47 is the next one.
        DifferentialCoolingFreezerFridge = 47,
        // The code gives no value for AdaptivePlate; 48 is the next free number.
        AdaptivePlate = 48,
        // The code gives no value for TeaSystem; 49 is the next free number.
        TeaSystem = 49,
        // The code gives no values for the members below; each takes the next free number.
        WashingMachineWith220v = 50,
        DishwasherWith220v = 51,
        DryerWith220v = 52,
        SteamOvenTall = 53,
        OvenWithFoodSensorAndMicrowaveFunction = 54,
        SpeedOvenWithMicrowaveFunction = 55,
        CombinationMicrowaveWithGrill = 56,
        CleanSteelHobOvenCombination = 57,
        GourmetTemperatureZone = 58,
        ColdTemperatureZone = 59,

        // Note: this value is not part of the official enum but has been created to distinguish
        // between the Torrito supported types and others
        UnrecognizedDevice = int.MaxValue
    }
}
