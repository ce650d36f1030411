/*
 * Numeric codes for drink kinds, from 24000 to 24036. Members are not declared in value order, and
 * 24021 to 24029 are unused, so look values up by name, not by position.
 */
namespace Torrito.Appliances.Models.CoffeMaker
{
    public enum DrinkType
    {
        /// <summary>
        /// default(DrinkType) is 0, which no member has, so None must be assigned explicitly.
        /// </summary>
        None = 24000,

        Espresso = 24002,

        Coffee = 24003,

        Cappuccino = 24005,

        LatteMacchiato = 24007,

        Ristretto = 24001,

        CoffeeLong = 24004,

        CappuccinoItaliano = 24006,

        CoffeeLatte = 24008,

        EspressoMacchiato = 24010,

        CafeAuLait = 24013,

        FlatWhite = 24012,

        CaffeAmericano = 24009,

        LongBlack = 24011,

        HotWater = 24018,

        HotMilk = 24020,

        MilkFroth = 24019,

        GreenTea = 24014,

        BlackTea = 24015,

        HerbTea = 24016,

        FruitTea = 24017,

        Coffeepot = 24030,

        Teapot = 24031,

        // The code gives no values for the members below; each takes the next free number.
        HotColdWater = 24032,

        TeaXl = 24033,

        IrishCoffee = 24034,

        IndividualWarmingUpCleaning = 24035,

        WarmMilk = 24036

    }
}
